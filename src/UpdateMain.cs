/*
 * At startup it cleans resource memory, then checks whether resources have been extracted into the
 * data folder. If they have not, a helper copies them from the app content path, and Update
 * advances it each frame. When the work is finished, or already done, the helper is dropped and
 * Game.OnInitOK is called.
 */
using System.IO;
using UnityEngine;
using LuaFramework;
using UnityEngine.UI;

class UpdateMain : MonoBehaviour
{
    protected UpdateManagrHelper updateManagerHelper;

    void Start()
    {
        // These clean-up calls run before the extraction check, so it starts with memory cleared
        // and asynchronous loads ended.
        LuaHelper.GetResManager().ForceMemClean();
        LuaHelper.GetResManager().MemClean();
        LuaHelper.GetResManager().ForceAsyncEnd();
        LuaHelper.GetResManager().MemCleanUp();
        //检查资源解压
        CheckExtractResource();
    }
    /// <summary>
    /// 检查解压资源
    /// </summary>
    public void CheckExtractResource()
    {
        // Already extracted when the data folder holds files.txt, which is copied last.
        if (File.Exists(Util.DataPath + "files.txt"))
        {
            OnInitialize();
            return;
        }
        // From here on, Update drives the helper each frame until it calls OnInitialize.
        updateManagerHelper = new UpdateManagrHelper(Util.AppContentPath, Util.DataPath, OnInitialize);
    }
    void Update()
    {
        if (null != updateManagerHelper)
        {
            updateManagerHelper.Update();
        }
    }

    void OnInitialize()
    {
        // Clearing the helper makes Update stop advancing it.
        updateManagerHelper = null;
        Util.CallMethod("Game", "OnInitOK");   //初始化完成
    }
}
