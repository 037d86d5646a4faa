/*
 * Maps a car between its flat database row and the nested app model, in both directions. ToModel
 * rebuilds the owner object from the CarOwner columns and turns the box and dongle columns into a
 * ProductAssignments list; ToEntity flattens that list back, keeping the first Box or CarApi
 * product and the first Dongle product. Permissions are stored in the row as a JSON string. Both
 * methods return null for null input and catch every exception: a failure inside the object
 * initializer leaves the result null, while a failure after it returns the object built so far.
 */
using System;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Db.Entities;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    internal static class CarConverter
    {
        /// <summary>
        /// Any exception is swallowed, so the caller cannot tell a null entity from a failed
        /// mapping.
        /// </summary>
        public static CarModel ToModel(CarEntity entity)
        {
            CarModel model = null;

            if (entity != null)
            {
                try
                {
                    // UserRole is cast to the enum only when set, so a missing role stays null
                    // instead of becoming the enum's zero value. CarOwner is always created, even
                    // when every owner column is empty. ProductAssignments starts empty and is
                    // filled by the steps below.
                    model = new CarModel
                    {
                        Id = entity.Id,
                        Name = entity.Name,
                        Brand = entity.Brand,
                        BuildYear = entity.BuildYear,
                        CurrentLatitude = entity.CurrentLatitude,
                        CurrentLongitude = entity.CurrentLongitude,
                        CustomLocation = entity.CustomLocation,
                        CurrentLocation = entity.CurrentLocation,
                        EnginePower = entity.EnginePower,
                        ImageUrl = entity.ImageUrl,
                        SmallImageUrl = entity.SmallImageUrl,
                        LicensePlate = entity.LicensePlate,
                        Model = entity.Model,
                        Type = entity.Type,
                        UserRole = entity.UserRole == null ? null : (UserRoles?)entity.UserRole,
                        CarOwner = new CarOwner
                        {
                            Emailaddress = entity.CarOwnerEmailaddress,
                            Firstname = entity.CarOwnerFirstName,
                            VendorName = entity.CarOwnerVendorName,
                            Lastname = entity.CarOwnerLastName,
                            ImageUrl = entity.CarOwnerImageUrl,
                            PhoneNumber = entity.CarOwnerPhoneNumber,
                        },
                        ProductAssignments = new System.Collections.Generic.List<Product>(),
                        ServiceContract = entity.ServiceContract,
                        ServiceTerm = entity.ServiceTerm,
                        ServiceStartDate = entity.ServiceStartDate,
                        ServiceEndDate = entity.ServiceEndDate,
                        AssignmentBegin = entity.AssignmentBegin,
                        AssignmentEnd = entity.AssignmentEnd
                    };

                    // Permissions that fail to parse are dropped and leave UserPermissions at its
                    // default, but the rest of the car is still returned.
                    if (!string.IsNullOrEmpty(entity.UserPermissions))
                    {
                        try
                        {
                            model.UserPermissions = Newtonsoft.Json.JsonConvert.DeserializeObject<CarModel.Permissions>(entity.UserPermissions);
                        }
                        catch
                        {
                            // nop ...
                        }
                    }

                    // A non-empty box id takes priority over ProductType: a row with a box id and
                    // ProductType set to CarApi yields a Box product. Only an empty box id
                    // together with ProductType CarApi adds the CarApi placeholder, which has no
                    // id and no firmware.
                    if (!string.IsNullOrEmpty(entity.BoxProductUniqueId))
                    {
                        model.ProductAssignments.Add(new Product
                        {
                            UniqueId = entity.BoxProductUniqueId,
                            BoxType = entity.BoxProductType,
                            Type = new ProductType { Id = Enums.ProductTypes.Box },
                            FirmwareVersion = entity.BoxProductFirmwareVersion,
                        });
                    }
                    else if ((int)Enums.ProductTypes.CarApi == entity.ProductType)
                    {
                        model.ProductAssignments.Add(new Product
                        {
                            UniqueId = null,
                            Type = new ProductType { Id = Enums.ProductTypes.CarApi },
                            FirmwareVersion = null,
                        });
                    }

                    // The dongle check does not depend on the box branch, so the list holds zero,
                    // one or two products; for example, a box id plus a dongle id gives [Box,
                    // Dongle] in that order.
                    if (!string.IsNullOrEmpty(entity.DongleProductUniqueId))
                    {
                        model.ProductAssignments.Add(new Product
                        {
                            UniqueId = entity.DongleProductUniqueId,
                            Type = new ProductType { Id = Enums.ProductTypes.Dongle },
                        });
                    }
                }
                catch (Exception)
                {
                    // nop ...
                }
            }

            return model;
        }

        /// <summary>
        /// Owner fields that are null, or a missing owner, are written as empty strings, so reading
        /// the row back with ToModel gives an owner with empty fields rather than null ones.
        /// </summary>
        public static CarEntity ToEntity(CarModel model)
        {
            CarEntity entity = null;

            if (model != null)
            {
                try
                {
                    entity = new CarEntity
                    {
                        Id = model.Id,
                        Name = model.Name,
                        Brand = model.Brand,
                        BuildYear = model.BuildYear,
                        CurrentLatitude = model.CurrentLatitude,
                        CurrentLongitude = model.CurrentLongitude,
                        CurrentLocation = model.CurrentLocation,
                        CustomLocation = model.CustomLocation,
                        EnginePower = model.EnginePower,
                        ImageUrl = model.ImageUrl,
                        SmallImageUrl = model.SmallImageUrl,
                        LicensePlate = model.LicensePlate,
                        Model = model.Model,
                        Type = model.Type,
                        UserRole = model.UserRole == null ? null : (int?)model.UserRole,
                        CarOwnerEmailaddress = model.CarOwner?.Emailaddress ?? string.Empty,
                        CarOwnerPhoneNumber = model.CarOwner?.PhoneNumber ?? string.Empty,
                        CarOwnerImageUrl = model.CarOwner?.ImageUrl ?? string.Empty,
                        CarOwnerFirstName = model.CarOwner?.Firstname ?? string.Empty,
                        CarOwnerLastName = model.CarOwner?.Lastname ?? string.Empty,
                        CarOwnerVendorName = model.CarOwner?.VendorName ?? string.Empty,
                        ServiceContract = model.ServiceContract,
                        ServiceTerm = model.ServiceTerm,
                        ServiceStartDate = model.ServiceStartDate,
                        ServiceEndDate = model.ServiceEndDate,
                        AssignmentBegin = model.AssignmentBegin,
                        AssignmentEnd = model.AssignmentEnd
                    };

                    // Without permissions, the column is left unset instead of being filled with
                    // the JSON text null.
                    if (model.UserPermissions != null)
                    {
                        entity.UserPermissions = Newtonsoft.Json.JsonConvert.SerializeObject(model.UserPermissions);
                    }

                    // Products with a null Type are skipped so that x.Type.Id cannot throw. The
                    // first Box or CarApi product in list order wins; for example, [CarApi, Box]
                    // stores CarApi, and its null UniqueId becomes an empty box id.
                    var boxProduct = model.ProductAssignments?.Where(x => x.Type != null).FirstOrDefault(x => Enums.ProductTypes.Box == x.Type.Id || Enums.ProductTypes.CarApi == x.Type.Id);

                    // The box id is reset before the search, so a model without a matching product
                    // writes an empty id, which ToModel reads as no box.
                    entity.BoxProductUniqueId = string.Empty;

                    if (boxProduct != null)
                    {
                        // ProductType records whether the slot holds a Box or a CarApi product;
                        // ToModel relies on it when the box id is empty. ProductType is not
                        // written when no such product exists.
                        entity.ProductType = (int)boxProduct.Type.Id;

                        entity.BoxProductUniqueId = boxProduct.UniqueId ?? string.Empty;
                        entity.BoxProductType = boxProduct.BoxType;
                        entity.BoxProductFirmwareVersion = boxProduct.FirmwareVersion ?? string.Empty;
                    }

                    // Only the first Dongle product is kept; any further dongles do not reach the
                    // row.
                    var dongleProductAssignment = model.ProductAssignments?.Where(x => x.Type != null).FirstOrDefault(x => Enums.ProductTypes.Dongle == x.Type.Id);

                    // Reset the same way as the box id: an empty string reads back as no dongle.
                    entity.DongleProductUniqueId = string.Empty;

                    if (dongleProductAssignment != null)
                    {
                        entity.DongleProductUniqueId = dongleProductAssignment.UniqueId ?? string.Empty;
                    }
                }
                catch (Exception)
                {
                    // nop ...
                }
            }

            return entity;
        }
    }
}
