// Stand-in for the constants of Internet Explorer's SHDocVw interop, with IE's names and values.
namespace SHDocVw
{
    public enum CommandStateChangeConstants
    {
        CSC_NAVIGATEFORWARD = 1,
        CSC_NAVIGATEBACK = 2,
    }

    public enum tagREADYSTATE
    {
        READYSTATE_COMPLETE = 4,
    }

    public enum BrowserNavConstants
    {
        navOpenInNewWindow = 1,
    }
}
