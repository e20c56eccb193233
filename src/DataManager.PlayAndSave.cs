/*
 * Runs the data manager's in-play helpers and its save cycle. Monster lookups and rune levelling
 * read the tables and dictionaries built when the manager wakes. The emergency escape and
 * hero-death coroutines drive speed flags and the GameMain scene objects. The cloud callbacks and
 * timeout coroutines share savingflag and loadingflag. SaveDataFile serialises the saved fields
 * with a BinaryWriter in the exact order ReadDataFile reads them, encrypts the bytes and stores
 * them in PlayerPrefs, with a periodic file backup. A successful cloud load stores the loaded
 * state, blocks further saves and quits after three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using UnityEngine.UI;
using Tapjoy;

using Stores;

public partial class DataManager : MonoBehaviour {
    // 보호막 공격.
    public void CreateShieldAttack()
    {
        // The effect plays only when the check passes, so it never shows without the attack that
        // follows it.
        if(isPossibleAllMonsterAttackInScreenFromShieldAttack() == true)
        {
            EffectManager.instance.PlayEffect(DefineEnum.EffectType.ShieldAttackEffect, GM.SpecialAbilityPos.position);
            AttackAllMonsterInScreenFromShieldAttack();
        }
    }

    // 히어로 가장 근처 몬스터 위치 알아오기.
    public Vector3 GetNearMonsterPosition()
    {
        // An x of 3000 is the starting point of the search. The monster with the smallest x wins,
        // and ties go to the earlier list entry. With no monsters, or none left of 3000, the
        // result is (3000, 0, 0). Dead monsters count here.
        Vector3 vPosition = new Vector3(3000.0f, 0.0f, 0.0f);
        for (int i = 0; i < MonsterManager.Count; i++)
        {
            if (vPosition.x > MonsterManager[i].Monstertransform.localPosition.x)
            {
                vPosition = MonsterManager[i].Monstertransform.localPosition;
            }
        }
        return vPosition;
    }

    public MonsterObject GetNearMonsterObject()
    {
        // Same search as GetNearMonsterPosition, but only monsters with HP above zero count, and
        // null is returned when none qualifies.
        Vector3 vPosition = new Vector3(3000.0f, 0.0f, 0.0f);
        MonsterObject obMonster = null;
        for (int i = 0; i < MonsterManager.Count; i++)
        {
            if (vPosition.x > MonsterManager[i].Monstertransform.localPosition.x &&
                MonsterManager[i].Stat.HP > 0)
            {
                vPosition = MonsterManager[i].Monstertransform.localPosition;
                obMonster = MonsterManager[i];
            }
        }

        return obMonster;
    }

    // 화면 내부에 있는 몬스터들 중에서 랜덤으로 뽑아오기.
    public MonsterObject GetRandomScreenInMonsterObject()
    {
        MonsterObject obMonster = null;
        if (isPossibleMonsterAttackInScreen() == true)
        {
            // The loop draws random indices until a monster's rect is on screen. It ends only
            // because the check above means at least one such monster exists; without that, null
            // is returned.
            while (obMonster == null)
            {
                // The integer Random.Range excludes its maximum, so every index drawn is valid.
                int nCount = UnityEngine.Random.Range(0, MonsterManager.Count);
                if (Util.instance.isObjectInScreen(MonsterManager[nCount].MonsterRect))
                {
                    obMonster = MonsterManager[nCount];
                }
            }
        }

        return obMonster;
    }

    // 룬 데이터 알아오기.
    public DefineStruct.RuneData GetRuneData(DefineEnum.RuneType eType, int Level)
    {
        // A level within the type's table returns that row. A level past the end, or a type
        // without a case, falls back to the first Speed row: with an Attack table of 5 rows, level
        // 5 returns Speed level 0.
        switch (eType)
        {
            case DefineEnum.RuneType.Speed:
                if (m_vRuneSpeedDataList.Count > Level)
                    return m_vRuneSpeedDataList[Level];
                break;
            case DefineEnum.RuneType.Critical:
                if (m_vRuneCriticalDataList.Count > Level)
                    return m_vRuneCriticalDataList[Level];
                break;
            case DefineEnum.RuneType.Escape:
                if (m_vRuneEscapeDataList.Count > Level)
                    return m_vRuneEscapeDataList[Level];
                break;
            case DefineEnum.RuneType.Attack:
                if (m_vRuneAttackDataList.Count > Level)
                    return m_vRuneAttackDataList[Level];
                break;
            case DefineEnum.RuneType.Heal:
                if (m_vRuneHealDataList.Count > Level)
                    return m_vRuneHealDataList[Level];
                break;
        }
        return m_vRuneSpeedDataList[0];
    }

    // 룬의 능력치 알아오기.
    public float GetRuneAbillityValue(DefineEnum.RuneType eType, int Lv = 0)
    {
        // Lv is added to the current level, so Lv = 1 previews the next level's ability. Past the
        // last row, GetRuneData's fallback applies.
        return GetRuneData(eType, m_vRuneInfoList[eType].nRuneLevel + Lv).fAbillity;
    }

    // 룬 레벨업이 가능한지 알아보기.
    public bool isPossibleRuneLevelup(DefineEnum.RuneType eType)
    {
        // A rune at its last level cannot level up. Otherwise the stored pieces must cover the
        // cost in the current level's row.
        if (isCompleteRuneLevelUp(eType))
        {
            return false;
        }

        if (m_vRuneInfoList[eType].nRuneValue < GetRuneData(eType, m_vRuneInfoList[eType].nRuneLevel).nCost)
        {
            return false;
        }

        return true;
    }

    // 레벨업이 끝난 단계인지 알아보기.
    // 끝나면 true, 안끝나면 false.
    public bool isCompleteRuneLevelUp(DefineEnum.RuneType eType)
    {
        // A rune is complete when its level equals the last row index, so a table of 10 rows
        // completes at level 9. A type without a case never counts as complete.
        switch (eType)
        {
            case DefineEnum.RuneType.Speed:
                if (m_vRuneSpeedDataList.Count - 1 == m_vRuneInfoList[eType].nRuneLevel)
                {
                    return true;
                }
                break;
            case DefineEnum.RuneType.Critical:
                if (m_vRuneCriticalDataList.Count - 1 == m_vRuneInfoList[eType].nRuneLevel)
                {
                    return true;
                }
                break;
            case DefineEnum.RuneType.Escape:
                if (m_vRuneEscapeDataList.Count - 1 == m_vRuneInfoList[eType].nRuneLevel)
                {
                    return true;
                }
                break;
            case DefineEnum.RuneType.Attack:
                if (m_vRuneAttackDataList.Count - 1 == m_vRuneInfoList[eType].nRuneLevel)
                {
                    return true;
                }
                break;
            case DefineEnum.RuneType.Heal:
                if (m_vRuneHealDataList.Count - 1 == m_vRuneInfoList[eType].nRuneLevel)
                {
                    return true;
                }
                break;
        }

        return false;
    }

    // 룬 레벨업 하기.
    public void RuneLevelup(DefineEnum.RuneType eType)
    {
        if (isPossibleRuneLevelup(eType))
        {
            // The cost comes from the current level's row before the level goes up. The new level
            // is then saved, and GameHeroDataInit(false) is called.
            m_vRuneInfoList[eType].nRuneValue -= GetRuneData(eType, m_vRuneInfoList[eType].nRuneLevel).nCost;
            m_vRuneInfoList[eType].nRuneLevel++;
            SaveDataFile();
            GameHeroDataInit(false);
        }
    }

    // 룬조각 주기.
    public void AddRune(DefineEnum.RuneType eType, int Count)
    {
        // Mission progress is credited with Count, and the GetRune achievement counter is called
        // once per call.
        AddSpecialMissionValue(DefineEnum.SpecialMissionType.Rune, Count);
        UpAddAchievementCount(DefineEnum.AchievementConditionType.GetRune);

        m_vRuneInfoList[eType].nRuneValue += Count;
        //  캐릭터 탭 업그레이트 해주기.
        ListManager.GetInstance().UpgradeAllCell(DefineEnum.ListViewType.CharacterStatTab);
    }

    // 룬을 만들 수 있는 웨이브인지 알아보기.
    public bool isCreatePossibleRune()
    {
        // Waves group in tens starting at 1. For a last played wave of 27, (27 - 1) % 10 = 6 gives
        // the block 21 to 30, and runes can be made only while the current wave lies in it.
        int nStart = m_nLastPlayWave - (m_nLastPlayWave - 1) % 10;
        int nFinal = m_nLastPlayWave - (m_nLastPlayWave - 1) % 10 + 9;
        if (nStart <= m_nNowWave && nFinal >= m_nNowWave)
        {
            return true;
        }

        return false;
    }

    public void CloudSaveDataCallback(HDModel.CloudSaveResult result)
    {
        // Clearing savingflag ends savingTimeoutCo's wait without its failure popup.
        savingflag = false;

        switch (result)
        {
            case HDModel.CloudSaveResult.SaveFailed:
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("CloudSaveDataFailedText"), false, DefineEnum.PopupAddType.Overlap);
                break;
            case HDModel.CloudSaveResult.SaveSuccess:
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("CloudSaveDataSuccessText"), false, DefineEnum.PopupAddType.Overlap);    
                break;
        }
    }
    
    public void savingTimeoutProcess()
    {
        // Raises savingflag and starts the ten-second watch. A save callback must clear the flag
        // before then, or the failure popup appears.
        savingflag = true;
        StartCoroutine(savingTimeoutCo());
    }

    IEnumerator savingTimeoutCo()
    {
        float waitTime = Time.realtimeSinceStartup;
        
        while (savingflag)
        {
            // Time.realtimeSinceStartup ignores the game's time scale, so the ten seconds are
            // wall-clock time. On timeout the flag is cleared, which ends this loop.
            if (Time.realtimeSinceStartup - waitTime > 10)
            {
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("CloudSaveDataFailedText"), false, DefineEnum.PopupAddType.Overlap);
                savingflag = false;
            }

            yield return null;
        }
    }

    public void loadingTimeoutProcess()
    {
        // The same watch for cloud loads, using loadingflag, which CloudLoadDataCallback or Reboot
        // clears.
        loadingflag = true;
        StartCoroutine(loadingTimeoutCo());
    }

    IEnumerator loadingTimeoutCo()
    {
        float waitTime = Time.realtimeSinceStartup;

        while (loadingflag)
        {
            if (Time.realtimeSinceStartup - waitTime > 10)
            {
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("CloudLoadDataFaildText"), false, DefineEnum.PopupAddType.Overlap);
                loadingflag = false;
            }

            yield return null;
        }
    }

    public void CloudLoadDataCallback(HDModel.CloudResultCode result, byte[] data)
    {
        // Any answer ends the load watch and lifts the touch block before the result is handled.
        loadingflag = false;
        TouchBlock(false);

        switch (result)
        {
            case HDModel.CloudResultCode.LessPlayTime:
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("CloudLoadDataFaildText2"), false, DefineEnum.PopupAddType.Overlap);
                break;
            case HDModel.CloudResultCode.LoadSuccess:
                // With CloudFlag true, ReadDataFile takes these bytes as they are, skipping the
                // PlayerPrefs decoding and decryption, and replaces the in-memory state.
                ReadDataFile(true, data);

                TouchBlock(true, true);

                // NotSaveFlag is lowered for this one save, which writes the loaded state to
                // PlayerPrefs. It is raised again so that no later save overwrites it before the
                // reboot quits.
                PlayerPrefs.DeleteKey("SaveData");
                NotSaveFlag = false;
                SaveDataFile();
                NotSaveFlag = true;

                TouchBlock(true);
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("RebootText"), false, DefineEnum.PopupAddType.Overlap);
                // Touch stays blocked during the three-second wait before quitting.
                StartCoroutine(Reboot());
                break;
            case HDModel.CloudResultCode.LoadFailed:
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("CloudLoadDataFaildText"), false, DefineEnum.PopupAddType.Overlap);
                break;
        }
    }

    public void ResetReboot()
    {
        // Saving is blocked before the preferences are wiped, so no save during the reboot wait
        // recreates SaveData.
        instance.NotSaveFlag = true;
        PlayerPrefs.DeleteAll();
        StartCoroutine(Reboot());
    }

    public void reboot()
    {
        TouchBlock(true);
        HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("RebootText"), false, DefineEnum.PopupAddType.Overlap);

        StartCoroutine(Reboot());
    }

    /// <summary>
    /// Waits three seconds of scaled game time, counted with Time.deltaTime, then clears
    /// loadingflag, closes every popup and quits.
    /// </summary>
    public IEnumerator Reboot()
    {
        float times = 0;

        while (times < 3)
        {
            times += Time.deltaTime;
            yield return null;
        }

        loadingflag = false;
        HDPopup.PopupManager.instance.CloseAllPopup();
        Application.Quit();
    }

    public void EncryptFile(byte[] bytesToBeEncrypted, bool BackupFlag = false)
    {
        if(!BackupFlag)
        {
            // The normal save goes to PlayerPrefs as base64 text and is written out at once with
            // PlayerPrefs.Save.
            PlayerPrefs.SetString("SaveData", Convert.ToBase64String(AESEncrypt128(bytesToBeEncrypted, strCouponPassword)));
            PlayerPrefs.Save();
        }
        else
        {
            // The backup is written as raw cipher bytes, not base64, and only after Awake has set
            // its path.
            if(!string.IsNullOrEmpty(SaveDataBackupPath))
            {
                File.WriteAllBytes(SaveDataBackupPath, AESEncrypt128(bytesToBeEncrypted, strCouponPassword));
            }
        }
    }

    public byte[] AESEncrypt128(byte[] Input, string key)
    {
        RijndaelManaged RijndaelCipher = new RijndaelManaged();
        // The salt is the ASCII text of the password's length, for example the bytes of "12" for a
        // 12-character password. Both sides therefore derive the same key from the password alone.
        byte[] Salt = Encoding.ASCII.GetBytes(key.Length.ToString());

        PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(key, Salt);
        // Key and IV come from one PasswordDeriveBytes stream, 32 bytes and then the next 16, so
        // decryption must request them in the same order and sizes. RijndaelManaged's default
        // 128-bit block, CBC mode and PKCS7 padding apply.
        ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);
        cryptoStream.Write(Input, 0, Input.Length);
        // FlushFinalBlock writes the padded last block; without it, the copied buffer would lack
        // its final block.
        cryptoStream.FlushFinalBlock();

        byte[] CipherBytes = memoryStream.ToArray();

        memoryStream.Close();
        cryptoStream.Close();

        return CipherBytes;
    }

    public byte[] DecryptFile(byte[] bytesToBeDecrypted)
    {
        // Uses the same password as EncryptFile.
        return AESDecrypt128(bytesToBeDecrypted, strCouponPassword);
    }

    public byte[] AESDecrypt128(byte[] Input, string key)
    {
        RijndaelManaged RijndaelCipher = new RijndaelManaged();
        byte[] Salt = Encoding.ASCII.GetBytes(key.Length.ToString());

        PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(key, Salt);
        ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
        MemoryStream memoryStream = new MemoryStream(Input);
        CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);

        // With PKCS7 padding the plain text is never longer than the cipher text, so a buffer of
        // Input.Length is enough. It is trimmed afterwards to the bytes actually read.
        byte[] PlainText = new byte[Input.Length];
        int decryptedCount = 0, read;
        // CryptoStream.Read can return fewer bytes than requested, so reading repeats until it
        // returns 0.
        while ((read = cryptoStream.Read(PlainText, decryptedCount, PlainText.Length - decryptedCount)) > 0)
            decryptedCount += read;
        Array.Resize(ref PlainText, decryptedCount);

        memoryStream.Close();
        cryptoStream.Close();

        return PlainText;
    }

    public void TouchNextScene()
    {
        Indicator.instance.SetIndicator(true);
        // The coroutine is started by name, so this string must match the method name
        // LoadGameScene.
        StartCoroutine("LoadGameScene");
    }

    IEnumerator LoadGameScene()
    {
        AsyncOperation sync = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Main");

        // Yields once per frame until the Main scene has finished loading.
        while (!sync.isDone)
        {
            yield return true;
        }
    }

    public void FairyTipTimeReset(DefineEnum.FairyTipType type)
    {
        // The tip type's value is its index into FairyTipTime.
        FairyTipTime[(int)type] = 0.0f;
    }

    public string GetFairyTipText()
    {
        // The current order index picks which timer is tested, before the index moves on. Every
        // branch advances it by one and wraps from 14 back to 0, so ordered tips cycle through
        // indices 0 to 14.
        if(m_nFairyTipOrderIndex == (int)DefineEnum.FairyTipType.Die1 || m_nFairyTipOrderIndex == (int)DefineEnum.FairyTipType.Die2)
        {
            // For the Die1 and Die2 tips, a timer still below FairyTipChildTime gives the next
            // ordered tip and restarts that tip's timer.
            if(FairyTipTime[m_nFairyTipOrderIndex] < CH.FairyTipChildTime)
            {
                if(m_nFairyTipOrderIndex >= 14)
                {
                    m_nFairyTipOrderIndex = 0;
                }
                else
                {
                    m_nFairyTipOrderIndex++;
                }
                FairyTipTime[m_nFairyTipOrderIndex] = 0.0f;

                return HDTextLanguage.TextManager.instance.GetText(vFairyTipInfo[m_nFairyTipOrderIndex].strTextCode);
            }
            else
            {
                if (m_nFairyTipOrderIndex >= 14)
                {
                    m_nFairyTipOrderIndex = 0;
                }
                else
                {
                    m_nFairyTipOrderIndex++;
                }
                // Otherwise a random tip is shown, from index FairyTipType.Max up to 29, because
                // the integer Random.Range excludes 30. The tip table therefore needs at least 30
                // rows.
                int nTextIndex = UnityEngine.Random.Range((int)DefineEnum.FairyTipType.Max, 30);
                return HDTextLanguage.TextManager.instance.GetText(vFairyTipInfo[nTextIndex].strTextCode);
            }
        }
        else
        {
            // For the other tips the test is reversed. A timer at or past FairyTipChildTime gives
            // the next ordered tip without restarting its timer, and a younger timer gives a
            // random tip from the same range.
            if (FairyTipTime[m_nFairyTipOrderIndex] >= CH.FairyTipChildTime)
            {
                if (m_nFairyTipOrderIndex >= 14)
                {
                    m_nFairyTipOrderIndex = 0;
                }
                else
                {
                    m_nFairyTipOrderIndex++;
                }

                return HDTextLanguage.TextManager.instance.GetText(vFairyTipInfo[m_nFairyTipOrderIndex].strTextCode);
            }
            else
            {
                if (m_nFairyTipOrderIndex >= 14)
                {
                    m_nFairyTipOrderIndex = 0;
                }
                else
                {
                    m_nFairyTipOrderIndex++;
                }
                int nTextIndex = UnityEngine.Random.Range((int)DefineEnum.FairyTipType.Max, 30);
                return HDTextLanguage.TextManager.instance.GetText(vFairyTipInfo[nTextIndex].strTextCode);
            }
        }
    }

    public void EmergencyEscape(float EscapeTime = 0.0f)
    {
        // Every current monster also gets Emergency(0.5f) while the escape coroutine runs.
        StartCoroutine(EmergencyEscapeCo(EscapeTime));
        for(int i = 0; i < MonsterManager.Count; i++)
        {
            MonsterManager[i].Emergency(0.5f);
        }
    }

    IEnumerator EmergencyEscapeCo(float EscapeCompleteTime)
    {
        float fEscapeTime = 0.0f;
        // The hold count is cleared and mEmergencyFlag is set, so GetHeroRunSpeed returns 3 during
        // the escape.
        HoldOnMonsterCount = 0;
        mEmergencyFlag = true;
        float CompleteTime = 0.0f;

        GM.EmergencyEffect.SetActive(true);

        switch (eGameMode)
        {
            case DefineEnum.GameMode.Single:
                CompleteTime = 0.5f;
                if (GetBuySkillType(DefineEnum.SkillType.EmergencyPlus))
                {
                    // The EmergencyPlus skill lengthens the escape by its ability, taken as a
                    // percentage: an ability of 20 gives 0.5 + 0.5 * 20 * 0.01 = 0.6 seconds.
                    CompleteTime += CompleteTime * GetSkillAbility(DefineEnum.SkillType.EmergencyPlus) * 0.01f;
                }
                // The bike and wind sounds fade out over the same duration.
                HDSound.SoundManager.instance.PlayAfterFadeOutStop(HDSound.eSound.Sound_Bike, false, 0.5f, 1, CompleteTime);
                HDSound.SoundManager.instance.PlayAfterFadeOutStop(HDSound.eSound.Sound_Wind, false, 1, 1, CompleteTime);
                break;
            case DefineEnum.GameMode.Boss:
               CompleteTime = 0.2f;
                break;
        }

        // An explicit EscapeTime wins, and 0 means the mode's default. In a mode without a case
        // above, that default is 0, so the loop below ends on its first pass.
        if(EscapeCompleteTime == 0.0f)
        {
            EscapeCompleteTime = CompleteTime;
        }

        while(true)
        {
            // Scaled time is summed and checked before the yield, so the escape ends in the frame
            // where the total reaches the target.
            fEscapeTime += Time.deltaTime;
            if (fEscapeTime >= EscapeCompleteTime)
            {
                break;
            }

            yield return null;
        }

        // Clearing both flags ends the escape state, and hiding the effect ends its display.
        mEmergencyFlag = false;
        GM.EmergencyEffect.SetActive(false);
        mEmergencyItemUseFlag = false;
    }

    public void EmergencyEscapeRefesh()
    {
        // Shows the ticket count as, for example, "x3".
        GM.EmergencyMoneyCountLabel.text = "x" + EmergencyEscapeTicket;
    }

    public float GetHeroRunSpeed()
    {
        // During an escape the speed is 3, whatever the hero's state. Otherwise a hero with no HP
        // stops, and HeroManager[0] must exist for that check.
        if(mEmergencyFlag)
        {
            return 3.0f;
        }

        if(HeroManager[0].Stat.HP <= 0)
        {
            return 0.0f;
        }
        else
        {
            // Each holding monster takes RunMaxSpeedForBackground, a sixth of the maximum, off the
            // base speed, and beyond six the full maximum applies. With a base of 1 and a maximum
            // of 0.6, three holders give 1 - 3 * 0.1 = 0.7.
            if (HoldOnMonsterCount > 6)
            {
                return HeroRunSpeed - CommonHeader.RunSpeedMaxForBackground;
            }
            else
            {
                return HeroRunSpeed - HoldOnMonsterCount * RunMaxSpeedForBackground;
            }
        }
    }

    public float GetHeroRunSpeedForMonster()
    {
        // Mirror of GetHeroRunSpeed for monsters: holders add speed instead of removing it, capped
        // at the full maximum beyond six. This method has no escape or death case.
        if(HoldOnMonsterCount > 6)
        {
            return HeroRunSpeed + CommonHeader.RunSpeedMaxForMonster;
        }
        else
        {
            return HeroRunSpeed + HoldOnMonsterCount * RunMaxSpeed;
        }
    }

    public void HeroDieBikeGoOut()
    {
        StartCoroutine(HeroDieBikeGoOutCo());
    }

    IEnumerator HeroDieBikeGoOutCo()
    {
        // Both fairy objects move left by CommonFixedSpeed units per second of scaled time, for
        // one second.
        Transform[] FairyTrans = new Transform[] { GM.HealerFairy.transform, GM.AttackerFairy.transform};
        Vector3[] NowPosition = new Vector3[2];

        float timeValue = 0.0f;

        while(true)
        {
            timeValue += Time.deltaTime;
            
            // The time check comes before the move, so the frame that crosses one second does not
            // move them.
            if(timeValue >= 1.0f)
            {
                break;
            }

            for (int i = 0; i < 2; i++)
            {
                NowPosition[i] = FairyTrans[i].localPosition;
                NowPosition[i].x -= (Time.deltaTime * CommonHeader.CommonFixedSpeed);
                FairyTrans[i].localPosition = NowPosition[i];
            }

            yield return null;
        }

        yield break;
    }

    public void HeroDieMonsterCreate()
    {
        StartCoroutine(HeroDieMonsterCreateCo());
    }

    IEnumerator HeroDieMonsterCreateCo()
    {
        float timeValue = 0.0f;
        int MonsterCount = 0;

        // A monster spawns every 0.04 seconds, using stat row MonsterCount in order. The loop
        // stops after 61 have spawned, rows 0 to 60, so vMonsterStat needs at least 61 rows.
        while(true)
        {
            timeValue += Time.deltaTime;

            if(timeValue >= 0.04f)
            {
                DefineStruct.MonsterStat Mstat = vMonsterStat[MonsterCount];
                // Spawned monsters get a fixed move speed of 18 and a move animation speed of 1.8
                // instead of the row's values.
                Mstat.nMove = 18.0f;
                Mstat.nMoveAniSpeed = 1.8f;

                GameObject obMonster = GetMonsterObject();
                obMonster.SetActive(true);
                MonsterObject monsterObject = obMonster.GetComponentInChildren<MonsterObject>();

                // Scale comes from the row's fMonsterScale on x and y, with z kept at 1.
                obMonster.transform.localScale = new Vector3(1.0f * Mstat.fMonsterScale, 1.0f * Mstat.fMonsterScale, 1.0f);
                monsterObject.SetUpStat(Mstat);
                // Each spawned monster joins MonsterManager, so the nearest-monster searches see
                // it.
                MonsterManager.Add(monsterObject);

                timeValue = 0.0f;
                MonsterCount++;
            }

            if(MonsterCount > 60)
            {
                break;
            }

            yield return null;
        }
    }

    public int GetTotalBuyPrice()
    {
        return 0;
    }

    public void CloudSaveDataCallback(HDModel.CloudResultCode result)
    {
        // This overload handles CloudResultCode answers to saves. It lifts the touch block as well
        // as ending the save watch, while the CloudSaveResult overload only shows its popup.
        savingflag = false;

        Debug.Log("TelviNo SaveData CallBack result : " + result);

        TouchBlock(false);

        switch (result)
        {
            case HDModel.CloudResultCode.SaveFailed:
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("SaveFailedText"), false, DefineEnum.PopupAddType.Overlap);
                break;
            case HDModel.CloudResultCode.SaveSuccess:
                HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText("SaveSuccessedText"), false, DefineEnum.PopupAddType.Overlap);
                break;
        }
    }
    
    public void BackgroundCloudSaveDataCallback(HDModel.CloudSaveResult result)
    {
        // Background saves only end the save watch and show no popup.
        savingflag = false;
    }

    public void sendVOC(string email, string message)
    {
        // The email goes as a parameter and the message as the text on the VOC channel, whose
        // webhook Program sets from --server.
        var slack = new Model.Slack();
        slack.addParam("email", email);
        slack.Push(Model.Slack.Channel.VOC, message);
    }

    public void TouchBlock(bool flag, bool IndecatorFlag = false)
    {
        // The indicator background is shown only when both flags are true, and hidden whenever
        // blocking ends. Blocking without the indicator flag leaves it as it was.
        mTouchBlockFlag = flag;
        HDSceneManager.instance.TouchBlockingObject.SetActive(flag);
        if (IndecatorFlag && flag)
        {
            HDSceneManager.instance.IndicatorBackground.SetActive(true);
        }
        if (!flag)
        {
            HDSceneManager.instance.IndicatorBackground.SetActive(false);
        }
    }

    void WriteSaveData(LitJson.JsonWriter writer, string PropertyName, string Data)
    {
        writer.WritePropertyName(PropertyName);
        writer.Write(Data);
    }

    public void SaveDataFile()
    {
        // A save is dropped while another is running, before Awake has finished reading the stored
        // save, or while NotSaveFlag is set.
        if (m_bNowSavingFlag || !LoadDataFileCompleteFlag)
        {
            return;
        }

        if (NotSaveFlag)
            return;

        // This flag keeps a save from starting inside another; it is lowered after the bytes have
        // been stored.
        m_bNowSavingFlag = true;

        using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
        {
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
            {
                // Every write below must match a read in ReadDataFile, in the same order and with
                // the same type. Adding or moving a field means changing both methods.
                writer.Write(CH.GameVersion);
                
                writer.Write(m_bFirstPlayFlag);  

                writer.Write(m_nMagicStone);
                writer.Write(m_nMagicPowder);
                writer.Write(m_nGold);
                writer.Write(m_nAccGold);
                writer.Write(m_nAccMagicStone);
                writer.Write(m_nBuyAccMagicStone);

                writer.Write(m_nNowWave);
                writer.Write(m_nTouchHealCount);
                writer.Write(m_nDeathCount);
                writer.Write(m_nSkillUseCount);
                writer.Write(m_nCharacterUpgradeCount);
                writer.Write(m_nSkillUpgradeCount);
                writer.Write(m_nMonsterKillCount);
                writer.Write(m_nGetItemCount);
                writer.Write(m_nGetRuneCount);
                writer.Write(m_nTreasureBoxGetCount);
                writer.Write(m_nEquipmentUpgradeCount);
                writer.Write(m_nWatchAdCount);
                writer.Write(m_nLastPlayWave);   
                writer.Write(EmergencyEscapeTicket);
                writer.Write(m_nHeroAttLevel);
                writer.Write(m_nHeroSwordLevel);
                writer.Write(m_nHeroHpLevel);
                writer.Write(m_nHeroDefLevel);
                writer.Write(m_nHeroCriticalLevel);
                writer.Write(m_nHeroRecoveryLevel);
                // Play time and, below, play reward time are stored truncated to int.
                writer.Write((int)TotalPlayTime);

                writer.Write(m_bBGMFlag);
                writer.Write(m_bSoundFlag);
                writer.Write(m_bPushNotificationFlag);
                writer.Write(m_nFreeRevivalCount);
                writer.Write(m_vEquipStorage[DefineEnum.EquipmentType.Weapon]);
                writer.Write(m_vEquipStorage[DefineEnum.EquipmentType.Armor]);
                writer.Write(m_vEquipStorage[DefineEnum.EquipmentType.Shield]);
                writer.Write(m_vEquipStorage[DefineEnum.EquipmentType.Helmet]);
                writer.Write(m_nAchievementCompleteCount);
                writer.Write((int)PlayRewardTime);
                writer.Write(nNowMissionIndex);
                writer.Write(nNowMissionCompleteValue);
                writer.Write(bReviewPopupCompleteFlag);
                writer.Write(m_nTutorialProgress);
                writer.Write(BossStagePlayCount);
                writer.Write(nStageClearBeforePlayCount);

                // A flag comes first, and the NTP time's tick count follows only when the client
                // has loaded; ReadDataFile mirrors this.
                writer.Write(HDModel.NTPClient.IsLoaded());
                if (HDModel.NTPClient.IsLoaded())
                {
                    writer.Write(HDModel.NTPClient.CurrentTime().Ticks);
                }

                writer.Write(BossTicket);

                //업적
                writer.Write(m_vAchievementData.Count);
                // Achievements are walked by casting 0 to Count-1 to the enum, so the keys must be
                // exactly those values.
                for (int i = 0; i < m_vAchievementData.Count; i++)
                {
                    writer.Write(m_vAchievementData[(DefineEnum.AchievementConditionType)i].nIndex);
                    writer.Write(m_vAchievementData[(DefineEnum.AchievementConditionType)i].nOrder);
                    writer.Write(m_vAchievementData[(DefineEnum.AchievementConditionType)i].nRewardConditionCount);  
                    writer.Write(m_vAchievementData[(DefineEnum.AchievementConditionType)i].nRewardConditionCountMax);
                    writer.Write(m_vAchievementData[(DefineEnum.AchievementConditionType)i].bCompleteFlag);
                }

                //몬스터 종류별 죽인 횟수
                for (int i = 0; i < m_vMonsterDeathCountData.Count; i++)
                {
                    // No count is written here or for the drones below, because the reader relies
                    // on its own dictionary sizes.
                    writer.Write(m_vMonsterDeathCountData[i]);
                }

                //스킬 데이터
                writer.Write(m_vHeroSkillData.Count);
                for (int i = 0; i < m_vHeroSkillData.Count; i++)
                {
                    writer.Write(m_vHeroSkillData[i].nSkillLevel);
                    writer.Write(m_vHeroSkillData[i].bSkillUnlockStateFlag);
                }

                //히어로 아이템 데이터(실제 아이템 데이터)
                writer.Write(m_vHeroItemData.Count);
                for (int i = 0; i < m_vHeroItemData.Count; i++)
                {
                    writer.Write(m_vHeroItemData[i].nItemCount);
                }

                //버프상점 데이터
                writer.Write(m_vStoreBuffData.Length);
                for (int i = 0; i < m_vStoreBuffData.Length; i++)
                {
                    // Buff time is written in whole milliseconds, truncating, so 1.2349 seconds
                    // becomes 1234.
                    writer.Write((int)(m_vStoreBuffData[i].fTime * 1000));
                    writer.Write(m_vStoreBuffData[i].bUseFlag);
                }
                
                //공격요정 비용대체 데이터.
                writer.Write(vAttackerFairyInfo.Count);
                for (int i = 0; i < vAttackerFairyInfo.Count; i++)
                {
                    writer.Write((int)vAttackerFairyInfo[i].ePurchaseState);
                }

                //회복요정 비용대체 데이터.
                writer.Write(vHealerFairyInfo.Count);
                for (int i = 0; i < vHealerFairyInfo.Count; i++)
                {
                    writer.Write((int)vHealerFairyInfo[i].ePurchaseState);
                }

                //플레이 보상 데이터.
                writer.Write(m_vPlayRewardData.Count);
                for(int i =0; i < m_vPlayRewardData.Count; i++)
                {
                    writer.Write(m_vPlayRewardData[i].bRewardCompleteFlag);
                }

                //버프 상점 도전과제 데이터
                writer.Write(m_vStoreBuffAddData.Length);
                for (int i = 0; i < m_vStoreBuffAddData.Length; i++)
                {
                    writer.Write(m_vStoreBuffAddData[i]);
                    writer.Write(m_vStoreBuffActiveFlag[i]);
                }

                //헐리우드 리워드 비디오
                writer.Write(vHudleRewardData.Count);
                for (int i = 0; i < vHudleRewardData.Count; i++)
                {
                    writer.Write(vHudleRewardData[i].bCompleteFlag);
                }

                writer.Write(vPackageProductData.Count);
                for(int i =0; i < vPackageProductData.Count; i++)
                {
                    writer.Write(vPackageProductData[i].bPackageBuyFlag);
                }

                //GP도전과제
                writer.Write(vGPAchievementInfo.Count);
                for(int i =0; i < vGPAchievementInfo.Count; i++)
                {
                    writer.Write(vGPAchievementInfo[i].bCompleteFlag);
                }

                //광고 라이밋 타임.
                writer.Write(AdLimitTimeDate.Length);
                for(int i =0; i < AdLimitTimeDate.Length; i++)
                {
                    writer.Write(AdLimitTimeDate[i].Ticks);
                }

                //룬 데이터.
                writer.Write(m_vRuneInfoList.Count);
                for(int i =0; i < m_vRuneInfoList.Count; i++)
                {
                    writer.Write(m_vRuneInfoList[(DefineEnum.RuneType)i].nRuneLevel);
                    writer.Write(m_vRuneInfoList[(DefineEnum.RuneType)i].nRuneValue);
                }

                //UniqueID
                if(!string.IsNullOrEmpty(UniqueID))
                {
                    // The ID goes out as a byte length followed by its UTF-8 bytes. A null or
                    // empty ID is written as length 0.
                    writer.Write(Encoding.UTF8.GetBytes(UniqueID).Length);
                    writer.Write(Encoding.UTF8.GetBytes(UniqueID));
                }
                else
                {
                    writer.Write(0);
                }

                // 스테이지 데이터.
                writer.Write(m_nLastPlayWave);
                for(int i =0; i < m_nLastPlayWave; i++)
                {
                    writer.Write(m_vStageInfoList[i].nStageClearCount);
                    writer.Write(m_vStageInfoList[i].nStageFailedCount);
                    
                    writer.Write(m_vStageInfoList[i].StageRewardFlag[0]);
                    writer.Write(m_vStageInfoList[i].StageRewardFlag[1]);
                    writer.Write(m_vStageInfoList[i].StageRewardFlag[2]);
                }
                
                //각 요정의 레벨 데이터.
                writer.Write(vFairyLevelInfo.Count);
                for(int i =0; i < vFairyLevelInfo.Count; i++)
                {
                    writer.Write((int)vFairyLevelInfo[i].nFiaryType);
                    writer.Write(vFairyLevelInfo[i].nFiarySkillType);
                    writer.Write(vFairyLevelInfo[i].nFairyNowLevel);
                }

                //월드 보스.
                for(int i =0; i < vWorldBossStageData.Count; i++)
                {
                    // The world boss count is the number of leading stages with a score. Scores 5,
                    // 3, 0, 7 give 2, and if every stage has a score, the count is the full size.
                    // Nothing is written when the dictionary is empty.
                    if(vWorldBossStageData[i].nAccScore == 0)
                    {
                        writer.Write(i);
                        break;
                    }
                    else
                    {
                        if (i == vWorldBossStageData.Count - 1 && vWorldBossStageData[i].nAccScore != 0)
                        {
                            writer.Write(vWorldBossStageData.Count);
                        }
                    }
                }

                // The same leading stages are then written, stopping at the first stage without a
                // score.
                for(int i =0; i < vWorldBossStageData.Count; i ++)
                {
                    if(vWorldBossStageData[i].nAccScore == 0)
                    {
                        break;
                    }
                    writer.Write(vWorldBossStageData[i].nAccScore);
                    writer.Write(vWorldBossStageData[i].nStarValue);
                    writer.Write(vWorldBossStageData[i].bStageClearFlag);
                }

                //스킬 재료 데이터.
                writer.Write(SkillItemWeaponMaterial);
                writer.Write(SkillItemArmorMaterial);
                writer.Write(SkillItemShieldMaterial);
                writer.Write(SkillItemHelmetMaterial);

                //드론 레벨 관련.
                for(int i =0; i < m_vDroneInfoList.Count; i++)
                {
                    writer.Write(m_vDroneInfoList[(DefineEnum.MiniDroneType)i].bDroneUnlockFlag);
                    writer.Write(m_vDroneInfoList[(DefineEnum.MiniDroneType)i].nDroneLevel);
                }

                //인앱 구매 리스트 - 회수일 파악용.
                writer.Write(m_vBuyList.Count);
                for(int i =0; i < m_vBuyList.Count; i++)
                {
                    writer.Write((int)m_vBuyList[i]);
                }

                writer.Write(mBestRanking);
                writer.Write(TotalPlayLongTime);
                writer.Write(mBossResetFlag);
                writer.Write(vWorldBossStageRewardData.Count);
                for(int i =0; i < vWorldBossStageRewardData.Count; i++)
                {
                    writer.Write(vWorldBossStageRewardData[i]);
                }
                writer.Write(SpecialGiftFlag);

                writer.Write(FreeMagicStoneDate.Ticks);
                writer.Write(sFreeMagicStoneFactoryTodayCount.Value);
                writer.Write(FreeMagicStoneFactoryWaitDate.Ticks);

                writer.Write(FreeMagicVideoADDate.Ticks);
                writer.Write(sFreeMagicVideoADTodayCount.Value);
                writer.Write(FreeMagicVideoADWaitDate.Ticks);

                writer.Write(PackageResetDate.Ticks);
                writer.Write(PackageTodayCount.Value);

                writer.Write(mReviewFlag);

                byte[] bytes = stream.ToArray();

                // Every save replaces the PlayerPrefs copy.
                EncryptFile(bytes);

                // The backup file is written once the counter has passed 5, and the counter then
                // restarts at 1. From then on, every sixth save also writes the backup.
                if(SaveBackupDataCount > 5)
                {
                    EncryptFile(bytes, true);
                    SaveBackupDataCount = 0;
                }
                SaveBackupDataCount++;

                m_bNowSavingFlag = false;
            }
        }
    }
}
