using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Writes the game state (lGameState) as XML under Application.persistentDataPath and reads it
/// back at start-up. The save is plain XML: the code holds no encryption, so SaveWithoutEncr writes
/// the same file as Save. The backup is a second copy taken before the enemy's turn.
/// </summary>
public class SaveProcessor
{
    private const string SAVE_FILE = "save.xml";
    private const string BACKUP_FILE = "save_backup.xml";

    /// <summary>
    /// Made on first use, inside the error handling of a save or a load.
    /// </summary>
    private XmlSerializer serializer;

    public void Save()
    {
        Write(SAVE_FILE);
    }

    public void SaveBackup()
    {
        Write(BACKUP_FILE);
    }

    public void SaveWithoutEncr()
    {
        Write(SAVE_FILE);
    }

    /// <summary>
    /// Hands the saved state to GameManager.LoadFromSavedData, or null when there is no save or it
    /// can't be read or set up, so the game starts fresh; finishCallback is called in every case.
    /// </summary>
    public void Load(Action finishCallback)
    {
        lGameState state = Read(GetPath(SAVE_FILE));
        if (state != null)
        {
            try
            {
                GameManager.Instance.LoadFromSavedData(state);
            }
            catch (Exception e)
            {
                Debug.LogWarning("The save could not be set up, a new game starts: " + e);
                GameManager.Instance.LoadFromSavedData(null);
            }
        }
        else
        {
            GameManager.Instance.LoadFromSavedData(null);
        }

        finishCallback();
    }

    private void Write(string fileName)
    {
        try
        {
            lGameState state = new lGameState();
            state.SetupFromCurrentGameState();

            FileStream stream = new FileStream(GetPath(fileName), FileMode.Create);
            GetSerializer().Serialize(stream, state);
            stream.Close();
        }
        catch (Exception e)
        {
            Debug.LogWarning("The game could not be saved: " + e);
        }
    }

    private lGameState Read(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        try
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return GetSerializer().Deserialize(stream) as lGameState;
            }
        }
        catch (Exception e)
        {
            Debug.Log("The save could not be read: " + e);
            return null;
        }
    }

    private XmlSerializer GetSerializer()
    {
        if (serializer == null)
        {
            serializer = new XmlSerializer(typeof(lGameState));
        }
        return serializer;
    }

    private string GetPath(string fileName)
    {
        return Path.Combine(Application.persistentDataPath, fileName);
    }
}
