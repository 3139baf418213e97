using System;

namespace Lorleno
{
    /// <summary>
    /// A window of the main form: its tab shows the image of getImageIndex(), and it hears which
    /// device is selected.
    /// </summary>
    public interface ILorlenoChild
    {
        int getImageIndex();
        void setCurrentDevice(string devName);
    }

    /// <summary>
    /// Tab image indices of MDIParent's imageList1.
    /// </summary>
    public enum LorlenoChildType
    {
        PUSS = 4
    }
}
