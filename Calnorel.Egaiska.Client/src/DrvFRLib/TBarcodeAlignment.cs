/*
 * Barcode alignment values from the DrvFRLib COM type library, embedded as a type-equivalent
 * interop enum.
 */
using System.Runtime.InteropServices;

namespace DrvFRLib
{
    [Guid("E6D6AEFE-F942-45D9-847F-B307AA023A83"), TypeIdentifier("332c8050-469c-4b4d-a192-68cd3cb252ba", "DrvFRLib.TBarcodeAlignment")]
    public enum TBarcodeAlignment : int
    {
        baCenter = 0,
        baLeft = 1,
        baRight = 2,
    }
}
