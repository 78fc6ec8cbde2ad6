/*
 * On start, reads the rallavio_unit_info protobuf file from StreamingAssets/DataConfig and keeps
 * its first item. It then serializes the whole array into memory, reads it back, and replaces info
 * with the first item of that round-tripped copy.
 */
using rallavio;
using System.IO;
using UnityEngine;
using ProtoBuf;

public class LocalDataCenter : MonoBehaviour {

    public ACTOR_INFO info;
	void Start () {
        ACTOR_INFO_ARRAY infoArr = ReadOneDataConfig<ACTOR_INFO_ARRAY>("rallavio_unit_info");
        // Requires the file to exist and to hold at least one item.
        info = infoArr.items[0];

        MemoryStream ms = new MemoryStream();
        Serializer.Serialize(ms, infoArr);
        byte[] bs = ms.ToArray();

        // Serialize leaves the stream position at the end, so it is rewound here; otherwise
        // Deserialize would start reading past the data.
        ms.Seek(0, SeekOrigin.Begin);

        ACTOR_INFO_ARRAY infoArr2 = Serializer.Deserialize<ACTOR_INFO_ARRAY>(ms);
        info = infoArr2.items[0];
    }

    // Update is called once per frame
    void Update () {
	    	
	}

    private T ReadOneDataConfig<T>(string FileName)
    {
        
        FileStream fileStream = GetDataFileStream(FileName);
        if (fileStream != null)
        {
            T dataInfo = Serializer.Deserialize<T>(fileStream);
            fileStream.Close();
            return dataInfo;
        }
        // A missing file returns default(T), which is null for class types such as the config
        // array.
        return default(T);
    }

    private FileStream GetDataFileStream(string fileName)
    {
        string path = GetDataConfigPath(fileName);
        if(File.Exists(path))
        {
            FileStream fs = new FileStream(path, FileMode.Open);
            return fs;
        }
        return null;
    }
    private string GetDataConfigPath(string fileName)
    {
        return Application.streamingAssetsPath + "/DataConfig/" + fileName + ".data";
    }
}
