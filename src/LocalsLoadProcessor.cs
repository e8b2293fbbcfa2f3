using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using System;


public class LocalsLoadProcessor
{

    WWW www;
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
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// The game state is read by SaveProcessor, the one loader of the save.
    /// </summary>
    public void Load(Action FinishCallBack)
    {
        new SaveProcessor().Load(FinishCallBack);
    }



    private string GetDataPath()
    {
        string path = string.Empty;
        path = UnityEngine.Application.persistentDataPath + RELATIVE_PATH_DATA;

        return path;
    }
}
