/*
 * Holds a showroom's postal address and coordinates as settable strings, with no validation.
 */
namespace Obsalin
{
    public class LaosypComShowroomAddress
    {
        public string Pincode { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string locality { get; set; }
        public string City { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Coordinates are text and need parsing before numeric use.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
}
