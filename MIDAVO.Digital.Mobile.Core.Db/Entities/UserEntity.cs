/*
 * User profile row keyed by an Id that the caller assigns. It holds identity ids, name, address,
 * phone, email and image URL. Update overwrites an existing instance in place from another one.
 */
using SQLite;
namespace MIDAVO.Digital.Mobile.Core.Db.Entities
{
    class UserEntity : BaseEntity
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string ObrevanUserId { get; set; }
        public string AzureId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailAddress { get; set; }
        public string ImageUrl { get; set; }

        /// <summary>
        /// Copies every profile column, Id included, from the argument. Created and Modified are
        /// left as they are, so the target keeps its own timestamps. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public void Update(UserEntity userEntity)
        {
            Id = userEntity.Id;
            ObrevanUserId = userEntity.ObrevanUserId;
            AzureId = userEntity.AzureId;
            FirstName = userEntity.FirstName;
            LastName = userEntity.LastName;
            Street = userEntity.Street;
            HouseNumber = userEntity.HouseNumber;
            PostalCode = userEntity.PostalCode;
            City = userEntity.City;
            PhoneNumber = userEntity.PhoneNumber;
            EmailAddress = userEntity.EmailAddress;
            ImageUrl = userEntity.ImageUrl;
        }
    }
}
