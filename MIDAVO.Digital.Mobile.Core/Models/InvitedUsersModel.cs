using System.Collections.Generic;
using System.Linq;

namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    /// Holds a list of invited users and the car identifier
    /// </summary>
    public class InvitedUsersModel
    {
        /// <summary>
        /// Sorts by first name. A null list results in an empty list, never a null Users property.
        /// </summary>
        public InvitedUsersModel(int carId, IList<InvitedUser> users)
        {
            this.CarId = carId;
            var sorted = users?.OrderBy(x => x.FirstName);
            this.Users = new List<InvitedUser>(sorted ?? Enumerable.Empty<InvitedUser>());
        }

        /// <summary>
        /// Gets the car identifier.
        /// </summary>
        /// <value>The car identifier.</value>
        public int CarId { get; }

        /// <summary>
        /// Gets the users.
        /// </summary>
        /// <value>The users.</value>
        public IList<InvitedUser> Users { get; }

        /// <summary>
        /// Uses the invalid car id for the empty model.
        /// </summary>
        public static InvitedUsersModel Empty()
        {
            return new InvitedUsersModel(CarModel.InvalidCarId, new List<InvitedUser>());
        }
    }
}
