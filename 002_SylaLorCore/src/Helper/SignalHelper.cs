/*
 * Maps an integer signal reading to one of five bar levels through an extension method on int.
 */
namespace SylaLor.Core.Helper
{
    public static class SignalHelper
    {
        /// <summary>
        /// The checks run in order: 0 gives NoSignal, 1–25 OneSignal, 26–50 TwoSignal and 51–90
        /// ThreeSignal; every other value, negatives included, reaches the else branch, so both 95
        /// and -3 give FourSignal.
        /// </summary>
        public static SignalStrength GetSignalStrength(this int signalStrength)
        {
            if (signalStrength == 0)
            {
                return SignalStrength.NoSignal;
            }
            else if (signalStrength >= 1 && signalStrength <= 25)
            {
                return SignalStrength.OneSignal;
            }
            else if (signalStrength >= 26 && signalStrength <= 50)
            {
                return SignalStrength.TwoSignal;
            }
            else if (signalStrength >= 51 && signalStrength <= 90)
            {
                return SignalStrength.ThreeSignal;
            }
            else
            {
                return SignalStrength.FourSignal;
            }
        }

        public enum SignalStrength
        {
            NoSignal,
            OneSignal,
            TwoSignal,
            ThreeSignal,
            FourSignal
        }
    }
}
