using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    /// <summary>
    /// This is the smallest screen interface: it has no control entries, only subform and filter
    /// helpers.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B660")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Ifm002712_code
    {
        // Methods converted from Sub procedures
        void UpdateSubform();
        /// <summary>
        /// InitTempFilterTable and InitTempFilterArray return nothing. Any state they set up stays
        /// inside the implementing object.
        /// </summary>
        void InitTempFilterTable();
        void InitTempFilterArray();

        // Methods converted from Function procedures
        string GetStatusText();
    }
}
