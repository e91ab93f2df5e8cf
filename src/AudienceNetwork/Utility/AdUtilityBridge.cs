/*
 * Provides one static device-size bridge, chosen once by the static constructor on first use of
 * the class. On every platform except the macOS editor it builds the Android implementation, and
 * in the macOS editor this base class answers with fixed numbers.
 */
namespace AudienceNetwork.Utility
{
    using UnityEngine;



    // Internal static factory class for creating instances of appropriate implementation.
    internal class AdUtilityBridge : IAdUtilityBridge
    {

        public static readonly IAdUtilityBridge Instance;

        static AdUtilityBridge()
        {
            Instance = createInstance();
        }

        private static IAdUtilityBridge createInstance()
        {
            RuntimePlatform platform = Application.platform;
            if (platform != RuntimePlatform.OSXEditor)
            {
                return new AdUtilityBridgeAndroid();
            }
            else
            {
                return new AdUtilityBridge();
            }
        }
        /// <summary>
        /// Fixed editor values: width and height are the device sizes halved (2208 to 1104, 1242 to
        /// 621), matching the factor of 2 that convert returns for any input.
        /// </summary>
        public virtual double deviceWidth()
        {
            return 2208;
        }

        public virtual double deviceHeight()
        {
            return 1242;
        }


        public virtual double width()
        {
            return 1104;
        }

        public virtual double height()
        {
            return 621;
        }


        public virtual double convert(double deviceSize)
        {
            return 2;
        }

        public virtual void prepare()
        {
            // Nothing to do.
        }
    }
}
