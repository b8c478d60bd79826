/*
 * Declares the delegate signatures used to read the address mode and to push text, tables and
 * address-list changes into the GUI. It also declares IXView, a window that exposes its ITelegram
 * implementation, its visibility and screen location, and a bool-returning action.
 */
using System;
using MBUS_Param.Logik;
using System.Drawing;
using System.Windows.Forms;
namespace MBUS_Param.GUI
{
    public delegate MBUS_Param.Logik.AddrTypeEnum DelegateGetAddrMode();
    public delegate void DelegateSetAddr(string s);
    public delegate void DelegateSetSendData(string s);
    public delegate void DelegateSetReceivedData(string s);
    public delegate void DelegateSetTable(String[] s);
    /// <summary>
    /// Takes rows of cells, the same string[][] shape that ITelegram.setData returns.
    /// </summary>
    public delegate void DelegateSetTableReadOut(String[][] s);

    public delegate void DelegateClearTable();
    public delegate void DelegateClear();
    public delegate void DelegateAddPrimAddr(string sPrimAddr);
    public delegate void DelegateAddSekAddr(string sSekAddr);
    public delegate void DelegateRemoveSelectedPrimAddr();
    public delegate void DelegateRemoveSelectedSekAddr();
    public delegate string DelegateGetSelectedPrimAddr();
    public delegate string DelegateGetSelectedSekAddr();
    public delegate void DelegateSetVisibleSend(bool bVisible);
    public delegate void DelegateVisibleRead(bool bVisible);
    public interface IXView
    {
        ITelegram getImpl();
        void Close();
        bool Visible { get; set; }
        Point Location { get; set; }
        bool action();
    }
}
