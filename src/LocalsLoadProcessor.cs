/*
 * Reads the saved game state from XML under Unity's persistent data path and hands it to the game
 * manager, and writes a localisation dictionary out as XML. Load runs synchronously: it passes
 * either the deserialized state or null to GameManager.Instance.LoadFromSavedData, then invokes
 * the finish callback.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using System;


public class LocalsLoadProcessor
{

    WWW www;
    /// <summary>
    /// Built once for lGameState and reused by every load; Save creates its own serializer for
    /// lLocalDict.
    /// </summary>
    XmlSerializer serializer = new XmlSerializer(typeof(lGameState));
    bool isLoad;
    string RELATIVE_PATH_DATA = "/";
    string RELATIVE_PATH_DATA_PC = "/Data/";

    public LocalsLoadProcessor()
    {
    }

    public void Save(lLocalDict dict, string fileName)
    {
        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(lLocalDict));
            // FileMode.Create overwrites any existing file of the same name.
            FileStream stream = new FileStream(GetDataPath() + fileName, FileMode.Create);
            serializer.Serialize(stream, dict);
            stream.Close();
        }
        catch (Exception e)
        {
            // Failures are only logged; the caller gets no signal.
            Debug.Log(e.ToString());
        }
    }

    public void Load(Action FinishCallBack)
    {
        LoadSaves(FinishCallBack);
    }

    void LoadSaves(Action FinishCallBack)
    {
        if (File.Exists(GetDataPath()))
        {
            FileStream stream = new FileStream(GetDataPath(), FileMode.Open);
            try
            {
                lGameState gameStateFromSave = serializer.Deserialize(stream) as lGameState;
                GameManager.Instance.LoadFromSavedData(gameStateFromSave); // установка сохранённого состояния, если удачно прочли xml
            }
            catch (Exception e)
            {
                // A file that fails to parse is handled like a missing save, so the game starts
                // from fresh state.
                GameManager.Instance.LoadFromSavedData(null);
                Debug.Log(e.ToString());
            }
            stream.Close();
        }
        else
        {
            GameManager.Instance.LoadFromSavedData(null); // в случае, если xml'ки нет - все по новой ставим и стартуем
        }
       
        // Runs after either branch, so the caller continues whether or not a save was loaded.
        FinishCallBack();
    }



    private string GetDataPath()
    {
        string path = string.Empty;
        // Always the persistent data path followed by "/".
        path = UnityEngine.Application.persistentDataPath + RELATIVE_PATH_DATA;

        return path;
    }
}
