/*
 * Converts a size between byte, kilo, mega, giga and tera units. It multiplies by a power of 1000,
 * or of 1024 when base 2 is chosen, when going to a smaller unit, and divides when going to a
 * larger one.
 */
using System;

namespace SylaLor.Core.Helper
{
    /// <summary>
    /// Converter for Storage size
    /// </summary>
    public static class StorageConverter
    {
        /// <summary>
        /// Convert storage
        /// </summary>
        public static double Convert(Differential SizeDifferential, double UnitSize, StorageBase BaseUnit = StorageBase.BASE10)
        {
            // Any size below 1e-12, including zero and every negative value, returns 0 without
            // conversion.
            if (UnitSize < 0.000000000001) return 0;

            // These four factors are the base raised to one, two, three and four unit steps; the
            // switch picks one by how many steps apart the two units are.
            double _base = 1000;
            double _kilo = 1000000;
            double _mega = 1000000000;
            double _giga = 1000000000000;

            // Only BASE2 switches to powers of 1024; any other base value keeps the decimal
            // factors.
            if (BaseUnit == StorageBase.BASE2)
            {
                _base = 1024;
                _kilo = 1048576;
                _mega = 1073741824;
                _giga = 1099511627776;
            }

            // Example: ByteToMega on 3,000,000 with BASE10 divides by _kilo (1,000,000) and gives
            // 3. With BASE2, 1,048,576 bytes gives 1.
            switch (SizeDifferential)
            {
                case Differential.ByteToKilo:
                    return (UnitSize / _base);
                case Differential.ByteToMega:
                    return (UnitSize / _kilo);
                case Differential.ByteToGiga:
                    return (UnitSize / _mega);
                case Differential.ByteToTera:
                    return (UnitSize / _giga);
                case Differential.KiloToByte:
                    return (UnitSize * _base);
                case Differential.KiloToMega:
                    return (UnitSize / _base);
                case Differential.KiloToGiga:
                    return (UnitSize / _kilo);
                case Differential.KiloToTera:
                    return (UnitSize / _mega);
                case Differential.MegaToByte:
                    return (UnitSize * _kilo);
                case Differential.MegaToKilo:
                    return (UnitSize * _base);
                case Differential.MegaToGiga:
                    return (UnitSize / _base);
                case Differential.MegaToTera:
                    return (UnitSize / _kilo);
                case Differential.GigaToByte:
                    return (UnitSize * _mega);
                case Differential.GigaToKilo:
                    return (UnitSize * _kilo);
                case Differential.GigaToMega:
                    return (UnitSize * _base);
                case Differential.GigaToTerra:
                    return (UnitSize / _base);
                case Differential.TeraToByte:
                    return (UnitSize * _giga);
                case Differential.TeraToKilo:
                    return (UnitSize * _mega);
                case Differential.TeraToMega:
                    return (UnitSize * _kilo);
                case Differential.TeraToGiga:
                    return (UnitSize * _base);
                // Any Differential value not matched above returns 0 instead of throwing.
                default:
                    return 0;
            }
        }
    }
}
