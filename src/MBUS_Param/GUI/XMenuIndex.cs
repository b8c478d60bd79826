namespace MBUS_Param.GUI
{
    /// <summary>
    /// Position of each entry in Config/menu_*.dav; XMain.setVisible opens the entry's view or
    /// telegram by it. AUTOMATIC has no menu entry, the Automatic tab does the automatic readout.
    /// </summary>
    public enum XMenuIndex
    {
        SEARCHMENU = 0,
        INITMODULE = 1,
        READOUT = 2,
        READERRORFLAGS = 3,
        SETPRIMADDR = 4,
        SETSEKADDR = 5,
        RESETENERGY = 6,
        SETBITRATE = 7,
        RESETHITCOUNT = 8,
        SETDEFAULTREAD = 9,
        SETSPECIFICREAD = 10,
        WRITEDATETIME = 11,
        WRITETIMEOUTS = 12,
        SETSADDRHKENNUNG = 13,
        READDATETIME = 14,
        READALLSETPRIM = 15,
        DELPRIM = 16,
        DELALLPRIM = 17,
        AUTOMATIC = 18,
    }
}
