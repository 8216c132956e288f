// Stand-in (not Windows): System.Speech is not in Mono; the text is handed to Debian's espeak-ng.
using System.Diagnostics;

namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer
    {
        public void SpeakAsync(string textToSpeak)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("espeak-ng") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process process = Process.Start(startInfo))
            {
                process.StandardInput.Write(textToSpeak);
                process.StandardInput.Close();
            }
        }
    }
}
