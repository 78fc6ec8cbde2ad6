/*
 * Collects shaders into the serialized shaders list by walking Assets/Resources/shader_efc and its
 * subfolders recursively and loading each matching file through Resources. beginAdd empties the
 * list first, so repeated calls do not pile up entries.
 */
using System.IO;
using UnityEngine;
using System.Collections.Generic;
using System;


public class LoadAllShader : MonoBehaviour
{


    private int index = 0;
    [SerializeField]
    public List<Shader> shaders = new List<Shader>();
    private Dictionary<string, GameObject> dic = new Dictionary<string, GameObject>();

    static string dirPath = "Assets/Resources/shader_efc";
    public void beginAdd()
    {
        shaders.Clear();
        index = 0;
        _load(dirPath, ".shader");
    }

    private void _load(string dirPath, string _type)
    {
        string[] files = Directory.GetFiles(dirPath);
        foreach (string fileName in files)
        {
            //文件--------------------
            if (fileName.ToLower().EndsWith("shader"))
            {

                // Drops the 17-character "Assets/Resources/" prefix and the 7-character ".shader"
                // suffix, so "Assets/Resources/shader_efc/a.shader" becomes "shader_efc/a", the
                // form Resources.Load takes.
                string path = fileName.Substring(17, fileName.Length - 24);
                // Subfolder paths from Directory.GetFiles can contain backslashes; Resources paths
                // use forward slashes.
                string path2 = path.Replace("\\", "/");
                Shader obj = Resources.Load(path2) as Shader;
                shaders.Add(obj);


            }
        }

        //文件夹---------------------
        string[] dirs = Directory.GetDirectories(dirPath);
        foreach (string dir in dirs)
        {
            string fileName = dir;
            this._load(fileName, _type);
        }

    }
}
