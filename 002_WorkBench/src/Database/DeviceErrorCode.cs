/*
 * Pairs a device error code with its timestamp. The parameterless constructor leaves code 0 and
 * DateTime.MinValue.
 */
using System;

namespace WorkBench.Database
{

    public class DeviceErrorCode
    {
        public int errorCode;
        public DateTime timestamp;

        public DeviceErrorCode()
        {

        }

        public DeviceErrorCode(int errorCode, DateTime timestamp)
        {
            this.errorCode = errorCode;
            this.timestamp = timestamp;
        }
    }
}
