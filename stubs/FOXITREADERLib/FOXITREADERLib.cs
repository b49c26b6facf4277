// Stand-in for the interop assembly FOXITREADERLib that the Windows tools generate from the
// reader's ActiveX control; a Windows build references that generated assembly instead.
// It declares only the members AxFoxitCtl calls. Mono has no COM, so nothing implements them here.
namespace FOXITREADERLib
{
    public interface IFoxitCtl
    {
        string src { get; set; }

        object messageHandler { get; set; }

        void OpenFile(string strFilePath);

        void PrintFile();

        void SetProgress(int nOffset, int nSum);

        void postMessage(object strArray);
    }

    public interface _IFoxitCtlEvents
    {
        void OnError();

        void OnMessage();
    }
}
