/*
 * Defines the primary and secondary address modes and the ITelegram contract, which supplies a
 * telegram's CL, DIF, VIF, VIFE and data and parses replies. It also declares an internal sink for
 * sent and received text.
 */
using System;
using MBUS_Param.Logik;

namespace MBUS_Param.Logik
{
    public enum AddrTypeEnum
    {
        PRIMAR = 0,
        SEKUNDAR = 1,
    }
    internal interface ISend
    {
        void setReceivedData(String sReceived);
        void setSendData(string sSend);
        object Invoke(System.Delegate d);
    }
    public interface ITelegram
    {
        int getReveicedCase();
        char getVIFE();
        char getVIF();
        char getCL();
        char getDIF();
        string getDaten();
        bool isLongTelegram();
        string[][] setData(String sData);
        void handleAck();
    }
    public delegate string[][] ReadoutDataFunction(string sData);
    /// <summary>
    /// Pairs three characters with the function that turns received data into rows.
    /// </summary>
    internal struct MBusReadOutStruct
    {
        public char c0;
        public char c1;
        public char c2;
        public ReadoutDataFunction callback;
    }
}
