using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Common.Dalrovio.Utility;

namespace DataCollectApp
{
    static class Program
    {
        /// <summary>
        /// Writes defaultSetting.ini from the built-in defaults when it is missing, loads the four
        /// images given as arguments (front, right, back, left) into the calibration's buffer, and
        /// opens the Camera Calibration window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string iniFile = Environment.CurrentDirectory + "\\defaultSetting.ini";
            if (!File.Exists(iniFile))
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> section in DefaultSetting.DefaultValues)
                    foreach (KeyValuePair<string, string> entry in section.Value)
                        uFile.WriteIniFileString(section.Key, entry.Key, entry.Value, iniFile);
            }

            CCameraCalibration calibration = new CCameraCalibration();
            if (args.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                    calibration.PushImageToBuffer(CameraView.Front + i, CvInvoke.Imread(args[i], ImreadModes.Color).ToImage<Bgr, byte>());
            }

            Application.Run(new CameraCalibrationForm(calibration));
        }
    }
}
