/*
 * Covers PopupManager, the PopupBase hook order, cloud save and load callbacks with their
 * timeouts, reboot and reset, scene change, the text table and sounds. Results are read from the
 * popups on screen through PopupTexts, and several tests advance time with Frames until the engine
 * stops, then Restart on the same prefs folder to check what was stored.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using HDModel;
using HDPopup;
using UnityEngine;
using Xunit;

public class PopupTests : GameTest
{
    // A popup that writes down which hook ran.
    class HookPopup : PopupBase
    {
        public readonly List<string> Hooks = new List<string>();
        /// <summary>
        /// Sets m_MeObject to its own object as well as recording the hook.
        /// </summary>
        protected override void InitializePopup() { m_MeObject = gameObject; Hooks.Add("Initialize"); }
        protected override void StartPopup() { Hooks.Add("Start"); }
        protected override void EnablePopup() { Hooks.Add("Enable"); }
        protected override void DisablePopup() { Hooks.Add("Disable"); }
        protected override void UpdatePopup() { Hooks.Add("Update"); }
        protected override void LateUpdatePopup() { Hooks.Add("LateUpdate"); }
    }

    [Fact]
    public void TextPopupShowsTheTextAndItsOkClosesIt()
    {
        // Passing false is expected to show only the OK button, with the cancel label hidden.
        PopupManager.instance.CreateTextPopup("Hello", false, DefineEnum.PopupAddType.Overlap);

        TextPopup popup = Resources.FindObjectsOfTypeAll<TextPopup>().Single();
        Assert.Equal(new[] { "Hello" }, PopupTexts());
        Assert.Equal(Text("Common_Okay"), popup.OKLabel.text);
        Assert.False(popup.CancelLabel.gameObject.activeSelf);

        popup.ClosePopup();
        Assert.Empty(PopupTexts());
    }

    [Fact]
    public void CloseAllPopupClosesEveryOpenPopup()
    {
        Find("CouponPopup").SetActive(true);
        PopupManager.instance.CreateTextPopup("one", false, DefineEnum.PopupAddType.Overlap);
        PopupManager.instance.CreateTextPopup("two", true, DefineEnum.PopupAddType.Overlap);
        // The activated coupon popup counts as open alongside the two text popups.
        Assert.Equal(3, PopupManager.instance.m_vOpenPopupList.Count);

        PopupManager.instance.CloseAllPopup();

        Assert.Empty(PopupTexts());
        Assert.False(Find("CouponPopup").activeSelf);
        Assert.Empty(PopupManager.instance.m_vOpenPopupList);
    }

    [Fact]
    public void PopupsRunTheirHooksFromTheEngineMessages()
    {
        var go = new GameObject("HookPopup");
        HookPopup popup = go.AddComponent<HookPopup>();
        // One frame is expected to run Initialize, Enable, Start, Update and LateUpdate in that
        // order; closing adds Disable.
        Engine.Frame();
        popup.ClosePopup();

        Assert.Equal(new[] { "Initialize", "Enable", "Start", "Update", "LateUpdate", "Disable" }, popup.Hooks);
    }

    [Fact]
    public void EmailSendPopupClosesOnSend()
    {
        Find("EmailSendPopup").SetActive(true);
        Get<EmailSendPopup>("EmailSendPopup").SendMailClick();
        Assert.False(Find("EmailSendPopup").activeSelf);
    }

    [Fact]
    public void CloudSaveResultsShowTheirTextsAndClearSaving()
    {
        // The callback is overloaded on CloudSaveResult and CloudResultCode, and each overload
        // shows its own text.
        var cases = new List<KeyValuePair<System.Action, string>>
        {
            new KeyValuePair<System.Action, string>(() => DM.CloudSaveDataCallback(CloudSaveResult.SaveSuccess), "CloudSaveDataSuccessText"),
            new KeyValuePair<System.Action, string>(() => DM.CloudSaveDataCallback(CloudSaveResult.SaveFailed), "CloudSaveDataFailedText"),
            new KeyValuePair<System.Action, string>(() => DM.CloudSaveDataCallback(CloudResultCode.SaveSuccess), "SaveSuccessedText"),
            new KeyValuePair<System.Action, string>(() => DM.CloudSaveDataCallback(CloudResultCode.SaveFailed), "SaveFailedText"),
        };
        foreach (var c in cases)
        {
            // The flag is set before every case so that clearing it can be checked.
            DM.savingflag = true;
            c.Key();
            Assert.False(DM.savingflag);
            Assert.Equal(new[] { Text(c.Value) }, PopupTexts());
            PopupManager.instance.CloseAllPopup();
        }

        DM.savingflag = true;
        // The background variant must clear the flag without opening any popup.
        DM.BackgroundCloudSaveDataCallback(CloudSaveResult.SaveSuccess);
        Assert.False(DM.savingflag);
        Assert.Empty(PopupTexts());
    }

    [Fact]
    public void SavingAndLoadingTimeOutAfterTenSecondsWithoutAnAnswer()
    {
        DM.savingTimeoutProcess();
        DM.loadingTimeoutProcess();
        // Nothing appears by 9.5 seconds; by 10.5 both timeouts have fired, with the save text
        // listed before the load text.
        Frames(9.5f);
        Assert.Empty(PopupTexts());

        Frames(1);

        Assert.Equal(new[] { Text("CloudSaveDataFailedText"), Text("CloudLoadDataFaildText") }, PopupTexts());
        Assert.False(DM.savingflag);
        Assert.False(DM.loadingflag);
    }

    [Fact]
    public void AnAnswerInTimeStopsTheTimeout()
    {
        DM.savingTimeoutProcess();
        DM.loadingTimeoutProcess();
        Frames(2);
        // Answers arriving at 2 seconds must cancel both timeouts, so after 12 more seconds only
        // the two answer texts are shown.
        DM.CloudSaveDataCallback(CloudSaveResult.SaveSuccess);
        DM.CloudLoadDataCallback(CloudResultCode.LoadFailed, null);

        Frames(12);

        Assert.Equal(new[] { Text("CloudSaveDataSuccessText"), Text("CloudLoadDataFaildText") }, PopupTexts());
    }

    [Fact]
    public void CloudLoadFailuresShowTheirTexts()
    {
        DM.CloudLoadDataCallback(CloudResultCode.LessPlayTime, null);
        Assert.Equal(new[] { Text("CloudLoadDataFaildText2") }, PopupTexts());
        // This failure must not reboot, so the engine keeps running.
        Assert.True(Engine.Running);
    }

    [Fact]
    public void ACloudSaveIsReadStoredAndTheGameReboots()
    {
        DM.m_nMagicStone = 55;
        DM.m_nNowWave = 9;
        // After these saves SaveDataBackup.dat in DataDir is read and decrypted, and the bytes are
        // later fed in as the cloud data.
        for (int i = 0; i < 7; i++) DM.SaveDataFile();
        byte[] cloud = DM.DecryptFile(File.ReadAllBytes(Path.Combine(DataDir, "SaveDataBackup.dat")));
        DM.m_nMagicStone = 1;
        DM.m_nNowWave = 1;
        // Values and prefs are wiped so that the restored 55 and 9 can only come from the cloud
        // bytes.
        PlayerPrefs.DeleteAll();

        DM.CloudLoadDataCallback(CloudResultCode.LoadSuccess, cloud);

        Assert.Equal(55, DM.m_nMagicStone);
        Assert.Equal(new[] { Text("RebootText") }, PopupTexts());
        Assert.True(HDSceneManager.instance.TouchBlockingObject.activeSelf);
        // The reboot stops the engine within six seconds and no popup is left afterwards.
        Frames(6);
        Assert.False(Engine.Running);
        Assert.Empty(PopupTexts());

        Restart();
        Assert.Equal(55, DM.m_nMagicStone);
        Assert.Equal(9, DM.m_nNowWave);
    }

    [Fact]
    public void ResetRebootDeletesThePrefsAndQuits()
    {
        DM.m_nGold = 500;
        DM.SaveDataFile();
        PlayerPrefs.Save();

        // A save after the reset must not write the SaveData key again, and the restart afterwards
        // must find gold at 0.
        DM.ResetReboot();
        DM.SaveDataFile();
        Assert.False(PlayerPrefs.HasKey("SaveData"));
        Frames(6);
        Assert.False(Engine.Running);

        Restart();
        Assert.Equal(0, DM.m_nGold);
    }

    [Fact]
    public void RebootBlocksTouchesAndShowsTheRebootText()
    {
        DM.reboot();
        Assert.True(DM.mTouchBlockFlag);
        Assert.Equal(new[] { Text("RebootText") }, PopupTexts());
        // The engine is still running at 2 seconds and stopped by 6.
        Frames(2);
        Assert.True(Engine.Running);
        Frames(4);
        Assert.False(Engine.Running);
    }

    [Fact]
    public void TouchNextSceneShowsTheIndicatorAndAsksForMain()
    {
        DM.TouchNextScene();
        Assert.True(Find("IndicatorObject").activeSelf);
        Assert.Equal("Main", UnityEngine.SceneManagement.SceneManager.loadedScene);
    }

    [Fact]
    public void EveryTextTheCodeAsksForIsInTheTable()
    {
        // Four levels up from the build output to the src folder; every GetText("...") literal
        // there and every fairy tip text code is collected.
        string src = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "src");
        var keys = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
            .SelectMany(f => Regex.Matches(File.ReadAllText(f), "GetText\\(\"([^\"]+)\"\\)").Cast<Match>().Select(m => m.Groups[1].Value))
            .Concat(DM.vFairyTipInfo.Select(t => t.strTextCode))
            .Distinct().ToArray();

        // Guards against the pattern matching nothing, which would make the next check pass
        // vacuously.
        Assert.Contains("RebootText", keys);
        // A key whose lookup returns the key itself counts as missing from the table.
        Assert.DoesNotContain(keys, k => Text(k) == k);

        var label = new GameObject("Label").AddComponent<UILabel>();
        HDTextLanguage.TextManager.instance.SetFont(label);
        Assert.Equal("Font_English", label.trueTypeFont);
    }

    [Fact]
    public void SoundsPlayUnlessSoundIsOff()
    {
        HDSound.SoundManager.instance.SoundPlay(HDSound.eSound.ButtonClick);
        AudioSource click = HDSound.SoundManager.instance.GetSource(HDSound.eSound.ButtonClick);
        Assert.True(click.isPlaying);
        Assert.Equal("ButtonClick", click.clip.name);

        // With sound off, a play request must leave the source silent.
        DM.m_bSoundFlag = false;
        HDSound.SoundManager.instance.SoundPlay(HDSound.eSound.StageMissionGet);
        Assert.False(HDSound.SoundManager.instance.GetSource(HDSound.eSound.StageMissionGet).isPlaying);
    }
}
