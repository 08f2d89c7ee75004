// Stand-in for the maker's unit link (DiveSimApp.UdiComm), which can't be had here. It simulates a
// UDI unit whose state is a plain text file at the path that the environment variable UDI_UNIT
// gives; unset, or no file there, means that no unit is connected, so deleting or renaming the
// file unplugs it. Each line is "key=value": serial, software, boot and table once, then one
// "user=" or "message=" line for each entry of the unit's lists, in order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DiveSimApp
{
    public class UdiComm
    {
        private const byte CmdGetMessages = 189;
        private const byte CmdGetUsers = 237;
        private const byte CmdSetUsers = 236;
        private const byte CmdSetMessages = 238;

        /// <summary>
        /// The unit keeps the last two entries of each list itself; a new list goes before them.
        /// </summary>
        private const int KeptEntries = 2;

        public static string CurrentUDISerialNumber;
        public static string Boot_Version_Name;
        public static string CurrentUDISoftwareVersion;

        private class Unit
        {
            public string Serial, Software, Boot, Table;
            public List<string> Users = new List<string>();
            public List<string> Messages = new List<string>();

            public List<string> List(byte cmd)
            {
                return (cmd == CmdGetUsers || cmd == CmdSetUsers) ? Users : Messages;
            }
        }

        /// <summary>
        /// Reads the unit's details, and tells whether a unit is plugged in.
        /// </summary>
        public static bool IsUdiConnected()
        {
            Unit unit = Read();
            if (unit == null)
            {
                return false;
            }
            CurrentUDISerialNumber = unit.Serial;
            Boot_Version_Name = unit.Boot;
            CurrentUDISoftwareVersion = unit.Software;
            return true;
        }

        public string LoadGroupFromUDI(byte cmd, byte maxLength)
        {
            Unit unit = Read();
            if (unit == null)
            {
                return "";
            }
            return string.Concat(unit.List(cmd).Select(entry => entry.PadRight(maxLength).Substring(0, maxLength)));
        }

        public string SendGroupToUDI(byte cmd, byte maxLength, byte count, string value)
        {
            Unit unit = Read();
            if (unit == null)
            {
                return "";
            }
            List<string> list = unit.List(cmd);
            List<string> kept = list.Skip(Math.Max(0, list.Count - KeptEntries)).ToList();
            value = value.PadRight((count - KeptEntries) * maxLength);
            list.Clear();
            for (int i = 0; i < count - KeptEntries; i++)
            {
                list.Add(value.Substring(i * maxLength, maxLength).TrimEnd());
            }
            list.AddRange(kept);
            Write(unit);
            return LoadGroupFromUDI((cmd == CmdSetUsers) ? CmdGetUsers : CmdGetMessages, maxLength);
        }

        public void SetTableIndex(byte index)
        {
            Unit unit = Read();
            if (unit != null)
            {
                unit.Table = index.ToString();
                Write(unit);
            }
        }

        /// <summary>
        /// Writes the image to the unit line by line. The unit then reports the version named in
        /// the image's first line, and that version is the answer; a failure answers with why.
        /// </summary>
        public string FirmwareUpdate(FileInfo file, ref ProgressBar progress)
        {
            Unit unit = Read();
            if (unit == null)
            {
                return "No UDI connected";
            }
            string[] image;
            try
            {
                image = File.ReadAllLines(file.FullName);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            if (image.Length == 0)
            {
                return "The firmware image is empty";
            }

            progress.Maximum = image.Length;
            for (int i = 1; i <= image.Length; i++)
            {
                Thread.Sleep(50);
                progress.Value = i;
                progress.Refresh();
            }
            unit.Software = image[0].Trim();
            Write(unit);
            return unit.Software;
        }

        private static Unit Read()
        {
            string path = Environment.GetEnvironmentVariable("UDI_UNIT");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            Unit unit = new Unit();
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                if (split < 0)
                {
                    continue;
                }
                string value = line.Substring(split + 1);
                switch (line.Substring(0, split).Trim())
                {
                    case "serial": unit.Serial = value; break;
                    case "software": unit.Software = value; break;
                    case "boot": unit.Boot = value; break;
                    case "table": unit.Table = value; break;
                    case "user": unit.Users.Add(value); break;
                    case "message": unit.Messages.Add(value); break;
                }
            }
            return unit;
        }

        private static void Write(Unit unit)
        {
            List<string> lines = new List<string> { "serial=" + unit.Serial, "software=" + unit.Software, "boot=" + unit.Boot, "table=" + unit.Table };
            lines.AddRange(unit.Users.Select(user => "user=" + user));
            lines.AddRange(unit.Messages.Select(message => "message=" + message));
            File.WriteAllLines(Environment.GetEnvironmentVariable("UDI_UNIT"), lines);
        }
    }
}
