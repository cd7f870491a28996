// Stand-in for PKHeX.Core's plug-in interfaces and save types: only what the plug-in and its host call.
namespace PKHeX.Core {
    public interface IPlugin {
        string Name { get; }
        int Priority { get; }
        ISaveFileProvider SaveFileEditor { get; }
        void Initialize(params object[] args);
        void NotifySaveLoaded();
        bool TryLoadFile(string filePath);
    }

    public interface ISaveFileProvider {
        SaveFile SAV { get; }
    }

    public interface IPKMView {
        void PopulateFields(PKM pk);
    }

    public enum GameVersion { R, S, E, RS, RSE, FRLG }

    public abstract class SaveFile {
        public GameVersion Version { get; protected set; }
    }
}
