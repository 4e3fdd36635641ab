using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Extracts the resources listed in the app folder's files.txt ("path|anything" a line) to the
/// data folder, one file each Update and files.txt last, then hands back to UpdateMain.
/// </summary>
public class UpdateManagrHelper
{
    private readonly string fromPath;
    private readonly string toPath;
    private readonly Action onFinish;
    private readonly Queue<string> files = new Queue<string>();

    public UpdateManagrHelper(string fromPath, string toPath, Action onFinish)
    {
        this.fromPath = fromPath;
        this.toPath = toPath;
        this.onFinish = onFinish;
        foreach (string line in File.ReadAllLines(fromPath + "files.txt"))
        {
            string file = line.Split('|')[0].Trim();
            if (file.Length > 0)
            {
                files.Enqueue(file);
            }
        }
        files.Enqueue("files.txt");
    }

    public void Update()
    {
        if (files.Count == 0)
        {
            onFinish();
            return;
        }
        string file = files.Dequeue();
        string target = toPath + file;
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        File.Copy(fromPath + file, target, true);
    }
}
