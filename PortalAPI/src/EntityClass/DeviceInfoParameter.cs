/*
 * Holds descriptive details about a device and its site: warehouse, device type, model, ID, brand,
 * software name, employee code and position. Every value is a string set by its field initializer,
 * so none is null until a caller assigns null.
 */
namespace PortalAPI.EntityClass
{    
    public class DeviceInfoParameter
    {
        /// <summary>
        /// The constructor adds nothing; the defaults come from the field initializers.
        /// </summary>
        public DeviceInfoParameter()
        {

        }
        private string warehouseCode = "";

        public string WarehouseCode
        {
            get { return warehouseCode; }
            set { warehouseCode = value; }
        }

        private string warehouseType = "";

        public string WarehouseType
        {
            get { return warehouseType; }
            set { warehouseType = value; }
        }

        private string deviceType = "";

        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        private string deviceModel = "";

        public string DeviceModel
        {
            get { return deviceModel; }
            set { deviceModel = value; }
        }

        private string deviceID = "";

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        private string deviceBrand = "";

        public string DeviceBrand
        {
            get { return deviceBrand; }
            set { deviceBrand = value; }
        }

        private string softName = "";

        public string SoftName
        {
            get { return softName; }
            set { softName = value; }
        }

        private string empCode = "";

        public string EmpCode
        {
            get { return empCode; }
            set { empCode = value; }
        }

        /// <summary>
        /// Longintude and Latitude are kept as text, so any conversion to numbers, and its format,
        /// is left to the caller.
        /// </summary>
        private string longintude = "";

        public string Longintude
        {
            get { return longintude; }
            set { longintude = value; }
        }

        private string latitude = "";

        public string Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

    }
}
