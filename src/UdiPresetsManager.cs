/*
 * Keeps the users groups and the messages groups in two dictionaries keyed by group name, in one
 * shared instance made on first use. Each create, update, rename or delete changes the dictionary
 * that getPresets picks for the type and then rewrites that type's whole file through save. The
 * constructor fills both dictionaries through load before any caller can change them. A date goes
 * to the file as DateTime.ToBinary and comes back through FromBinary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PritaVan
{
    /// <summary>
    /// This keeps the users and the messages groups by name. Each type is stored in a plain file
    /// in the user's application data folder, one group a line: name, date and value, split by tabs.
    /// The files are read once at start and written on every change.
    /// </summary>
    public class UdiPresetsManager
    {
        /// <summary>
        /// Made by the first getInstance call; every later call returns this same object and its
        /// dictionaries.
        /// </summary>
        private static UdiPresetsManager instance;

        private readonly string _folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PritaVan");

        /// <summary>
        /// Only the constructor assigns these, so a caller holding a dictionary sees every later
        /// change made through this manager.
        /// </summary>
        public Dictionary<string, UdiPreset> Users { get; private set; }
        public Dictionary<string, UdiPreset> Messages { get; private set; }

        private UdiPresetsManager()
        {
            // With no file for a type, load gives an empty dictionary, so a first run starts with
            // no groups.
            Users = load(PresetType.User);
            Messages = load(PresetType.Message);
        }

        public static UdiPresetsManager getInstance()
        {
            if (instance == null)
            {
                instance = new UdiPresetsManager();
            }

            return instance;
        }

        public void createPreset(PresetType type, UdiPreset preset)
        {
            // Dictionary.Add throws on a name already present, and save is then never reached, so
            // the file stays as it was.
            getPresets(type).Add(preset.name, preset);
            save(type);
        }

        public void updatePreset(PresetType type, UdiPreset preset)
        {
            // The indexer adds the group if the name is new, and replaces it otherwise.
            getPresets(type)[preset.name] = preset;
            save(type);
        }

        public void renamePreset(PresetType type, string oldName, UdiPreset preset)
        {
            Dictionary<string, UdiPreset> presets = getPresets(type);
            // Removing first lets a group keep its own name, and lets a new name that another
            // group holds replace that group. A missing old name throws before anything changes.
            if (!presets.Remove(oldName))
            {
                throw new KeyNotFoundException(oldName);
            }
            presets[preset.name] = preset;
            save(type);
        }

        public void deletePreset(PresetType type, string name)
        {
            // A name that isn't there changes nothing, but the file is still rewritten.
            getPresets(type).Remove(name);
            save(type);
        }

        private Dictionary<string, UdiPreset> getPresets(PresetType type)
        {
            switch (type)
            {
                case PresetType.User:
                    return Users;
                case PresetType.Message:
                    return Messages;
                case PresetType.none:
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private string getFile(PresetType type)
        {
            // The file takes the enum's name, for example "User.txt" or "Message.txt".
            return Path.Combine(_folder, type + ".txt");
        }

        private Dictionary<string, UdiPreset> load(PresetType type)
        {
            Dictionary<string, UdiPreset> presets = new Dictionary<string, UdiPreset>();
            if (File.Exists(getFile(type)))
            {
                foreach (string line in File.ReadAllLines(getFile(type)))
                {
                    // The limit of 3 keeps any further tabs inside the value. A line with fewer
                    // than two tabs leaves no fields[2], and reading it throws. If a name appears
                    // twice, the later line wins.
                    string[] fields = line.Split(new char[] { '\t' }, 3);
                    presets[fields[0]] = new UdiPreset(fields[0], fields[2], DateTime.FromBinary(long.Parse(fields[1])));
                }
            }
            return presets;
        }

        private void save(PresetType type)
        {
            Directory.CreateDirectory(_folder);
            // Groups are written in the dictionary's enumeration order.
            File.WriteAllLines(getFile(type), getPresets(type).Values.Select(p => p.name + "\t" + p.date.ToBinary() + "\t" + p.value));
        }
    }
}
