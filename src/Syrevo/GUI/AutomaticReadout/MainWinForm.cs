/*
 * Declares delegates to report a status with its time and to select a module by index.
 */
using System;

using System.Windows.Forms;
using MBUS_Param.GUI;

namespace Syrevo.GUI.AutomaticReadout
{
    public delegate void DelegateSetStatus(String sStatus, String sTime);
    public delegate void DelegateSelectModule(int index);
}
