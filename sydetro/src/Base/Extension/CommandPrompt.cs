using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// 프로세스(도스 명령 등)를 실행하고 표준 출력/오류를 버퍼에 모읍니다.
    /// 각 출력 줄은 OutputDataReceived / ErrorDataReceived 로 알리고, 종료되면 Exited 를 알립니다.
    /// WaitEvent 는 호출하는 쪽이 출력 수신을 끝냈다고 볼 때 Set 합니다.
    /// </summary>
    public class CommandPrompt
    {
        public event EventHandler<DataEventArgs> OutputDataReceived;
        public event EventHandler<DataEventArgs> ErrorDataReceived;
        public event EventHandler Exited;

        public ManualResetEvent WaitEvent = new ManualResetEvent(false);

        private readonly System.Diagnostics.Process process = new System.Diagnostics.Process();
        private readonly StringWriter output = new StringWriter();
        private readonly StringWriter error = new StringWriter();

        public string StandardOutput
        {
            get { lock (output) return output.ToString(); }
        }

        public string StandardError
        {
            get { lock (error) return error.ToString(); }
        }

        public CommandPrompt(string fileName, string argument, bool createNoWindow, string workingDirectory, ProcessWindowStyle windowStyle)
        {
            process.StartInfo.FileName = fileName;
            process.StartInfo.Arguments = argument;
            process.StartInfo.WorkingDirectory = workingDirectory;
            process.StartInfo.WindowStyle = windowStyle;
            process.StartInfo.CreateNoWindow = createNoWindow;
            // Redirecting standard output and error requires UseShellExecute to be false.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            // Without this the process never raises Exited, so the Exited event here would never
            // fire.
            process.EnableRaisingEvents = true;
            process.OutputDataReceived += (s, e) => Received(e.Data, output, OutputDataReceived);
            process.ErrorDataReceived += (s, e) => Received(e.Data, error, ErrorDataReceived);
            process.Exited += (s, e) => Exited?.Invoke(this, EventArgs.Empty);
        }

        private void Received(string data, StringWriter buffer, EventHandler<DataEventArgs> handler)
        {
            // A null line marks the end of a redirected stream, so it is neither buffered nor
            // passed to handlers.
            if (data == null) return;
            // Output lines arrive on background threads, so every access to the buffer takes the
            // same lock as the getters.
            lock (buffer) buffer.WriteLine(data);
            handler?.Invoke(this, new DataEventArgs(data));
        }

        /// <summary>
        /// 프로세스를 시작하고 출력 읽기를 비동기로 시작합니다.
        /// </summary>
        public void BeginRun()
        {
            // Reset first so a Set left over from an earlier run does not release a waiter early.
            WaitEvent.Reset();
            process.Start();
            // Async line reading can only begin after Start, and no data events fire until it
            // does.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }
    }
}
