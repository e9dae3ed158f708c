/*
 * Names each source-to-target pairing among byte, kilo, mega, giga and tera: twenty members, none
 * mapping a unit to itself.
 */
namespace SylaLor.Core.Helper
{
    public enum Differential
    {
        ByteToKilo, ByteToMega, ByteToGiga, ByteToTera,
        KiloToByte, KiloToMega, KiloToGiga, KiloToTera,
        MegaToByte, MegaToKilo, MegaToGiga, MegaToTera,
        GigaToByte, GigaToKilo, GigaToMega, GigaToTerra,
        TeraToByte, TeraToKilo, TeraToMega, TeraToGiga
    }
}
