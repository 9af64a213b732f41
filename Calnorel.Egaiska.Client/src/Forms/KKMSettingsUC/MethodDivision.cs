using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Forms.KKMSettingsUC
{
    /// <summary>
    /// Values are powers of two so types combine: AlcWithMark | Prod is 5.
    /// </summary>
    [Flags]
    public enum ProductType
    {
        None = 0x0,
        AlcWithMark = 0x1,
        AlcWithoutMark = 0x2,
        Prod = 0x4
    }

    public enum MethodDivision
    {
        None = 0,
        ProductType = 1,
        DepartmentNumber = 2
    }
}
