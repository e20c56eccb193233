/*
 * Shows one clear-count reward slot for a world-map stage and lets the player claim it.
 * StageMissionInit stores the stage index and slot index, reads the stage info from DataManager,
 * and fills the title, button, completed mark, reward icon and amount from that slot's arrays.
 * ClickRewardButton reads the same info again. When the clear count meets the condition and the
 * slot is unclaimed, it sets the claimed flag, grants the reward through GetReward, plays the
 * completed tweens and refreshes the world map. StageMissionInit must run before any click, since
 * both later methods look the stage up by mIndex and mCellIndex.
 */
using UnityEngine;

public class StageMissionObject : MonoBehaviour 
{
    public UISprite CompleteSprite = null;          //적용 스프라이트.
    public UILabel ClearTitleLabel = null;          //클리어조건 타이틀.
    public UISprite ClearRewardSprite = null;       //보상 획독시 스프라이트
    public UILabel ClearRewardCountLabel = null;    //보상 획득시 카운트(100/ 100)
    public UISprite RewardButtonSprite = null;      //보상 버튼 스프라이트.
    public UIButton RewardButton = null;            //보상버튼
    public UILabel RewardButtonLabel = null;        //보상버튼 라벨
    public UILabel RewardValueLabel = null;         //보상 수치.
    public GameObject CompleteShadow = null;        //뒤에 그림자 

    public UISprite MissionBackgroundSprite = null; //백그라운드 스프라이트.
    public TweenAlpha TA = null;
    public TweenScale TS = null;

    /// <summary>
    /// One object per reward type, chosen in StageMissionInit by the type's integer value.
    /// </summary>
    public GameObject[] RewardProductSprites = null;
    //현재 배정된 스테이지보상 인덱스.
    public int mIndex = 0;
    /// <summary>
    /// Slot position within the stage's reward arrays. StageRewardCondition, StageRewardFlag,
    /// StageRewardType and StageRewardValue are all indexed with it.
    /// </summary>
    public int mCellIndex = 0;

    void Start()
    {
        HDTextLanguage.TextManager.instance.SetFont(ClearTitleLabel);
        HDTextLanguage.TextManager.instance.SetFont(ClearRewardCountLabel);
        HDTextLanguage.TextManager.instance.SetFont(RewardButtonLabel);
        HDTextLanguage.TextManager.instance.SetFont(RewardValueLabel);
        // The completed text is set once here, and StageMissionInit never changes this label.
        ClearRewardCountLabel.text = HDTextLanguage.TextManager.instance.GetText("Common_Complete");
    }

    public void StageMissionInit(int cellIndex, int stageIndex)
    {
        // mIndex is set before ButtonSetting runs, because ButtonSetting looks the stage info up
        // again by it.
        mIndex = stageIndex;        
        mCellIndex = cellIndex;

        DefineStruct.StageInfo stRewardInfo = DataManager.instance.GetWorldMapStageInfo(mIndex);

        ClearTitleLabel.text = string.Format(HDTextLanguage.TextManager.instance.GetText("StageRewardCount"), stRewardInfo.StageRewardCondition[cellIndex]);

        // Passes true while the condition is above the clear count. For example, a condition of 10
        // with 7 clears shows the goal text. From 10 clears on, the button shows the get label.
        ButtonSetting(stRewardInfo.StageRewardCondition[cellIndex] > stRewardInfo.nStageClearCount);
        CompleteSprite.gameObject.SetActive(stRewardInfo.StageRewardFlag[mCellIndex]);        
        CompleteShadow.SetActive(stRewardInfo.StageRewardFlag[mCellIndex]);

        for (int i = 0; i < RewardProductSprites.Length; i++)
        {
            // Activates only the entry whose position equals the reward type's integer value. A
            // type value past the array end leaves every entry hidden.
            RewardProductSprites[i].SetActive(i == (int)stRewardInfo.StageRewardType[mCellIndex]);
        }

        
        RewardValueLabel.text = "x" + stRewardInfo.StageRewardValue[mCellIndex];

    }

    private void ButtonSetting(bool flag)
    {
        DefineStruct.StageInfo stRewardInfo = DataManager.instance.GetWorldMapStageInfo(mIndex);

        if(flag)
        {
            RewardButtonSprite.spriteName = "ui_robby_19";
            RewardButton.normalSprite = "ui_robby_19";            
            // Progress text is formatted with the clear count first and the condition second, for
            // example 7 and 10.
            RewardButtonLabel.text = string.Format(HDTextLanguage.TextManager.instance.GetText("StageRewardGoal"), stRewardInfo.nStageClearCount, stRewardInfo.StageRewardCondition[mCellIndex]);
        }
        else
        {
            RewardButtonSprite.spriteName = "ui_robby_18";
            RewardButton.normalSprite = "ui_robby_18";
            RewardButtonLabel.text = HDTextLanguage.TextManager.instance.GetText("Common_Get");
        }
    }

    public void ClickRewardButton()
    {
        DefineStruct.StageInfo stRewardInfo = DataManager.instance.GetWorldMapStageInfo(mIndex);

        // Grants only when the condition is reached and the slot is unclaimed. A condition of 10
        // with 12 clears and the flag false passes. A second click finds the flag set and only
        // plays the button sound.
        if(stRewardInfo.StageRewardCondition[mCellIndex] <= stRewardInfo.nStageClearCount && !stRewardInfo.StageRewardFlag[mCellIndex])
        {
            stRewardInfo.StageRewardFlag[mCellIndex] = true;
            GetReward(stRewardInfo.StageRewardType[mCellIndex], stRewardInfo.StageRewardValue[mCellIndex]);


            CompleteSprite.gameObject.SetActive(true);
            CompleteShadow.SetActive(true);
            // Rewinding both tweens before Play makes the completed effect start from its first
            // frame on every claim.
            TA.ResetToBeginning();
            TS.ResetToBeginning();
            TA.Play();
            TS.Play();

            // The world map is refreshed only after the flag is set and the reward granted.
            DataManager.instance.WorldMapStageRefresh(true);
            // Only for the first stage while the tutorial flag is on: the running tutorial is
            // ended first, then tutorial 6 is started.
            if (mIndex == 0 && TutorialManager.instance.TutorialFlag )
            {
                TutorialManager.instance.endTutorial();
                TutorialManager.instance.startTutorial(6);
            }

            HDSound.SoundManager.instance.SoundPlay(HDSound.eSound.StageMissionGet);
        }
        else
        {
            HDSound.SoundManager.instance.SoundPlay(HDSound.eSound.ButtonClick);
        }
    }

    private void GetReward(DefineEnum.StageRewardType eType, int Value)
    {
        // Reward types with no case here grant nothing. Equipment materials go to AddDropItem
        // keyed by the equipment type's integer value, buffs go to UseBuffItem, and runes go to
        // AddRune. Each call passes Value as the amount.
        switch (eType)
        {
            case DefineEnum.StageRewardType.Gold:
                DataManager.instance.StoreAndAchievAddGold(Value);
                break;
            case DefineEnum.StageRewardType.MagicStone:
                DataManager.instance.AddMagicStone(Value, false);
                break;
            case DefineEnum.StageRewardType.EquipWeaponMaterial:
                DataManager.instance.AddDropItem((int)DefineEnum.EquipmentType.Weapon, Value);
                break;
            case DefineEnum.StageRewardType.EquipArmorMaterial:
                DataManager.instance.AddDropItem((int)DefineEnum.EquipmentType.Armor, Value);
                break;
            case DefineEnum.StageRewardType.EquipShieldMaterial:
                DataManager.instance.AddDropItem((int)DefineEnum.EquipmentType.Shield, Value);
                break;
            case DefineEnum.StageRewardType.EquipHelmetMaterial:
                DataManager.instance.AddDropItem((int)DefineEnum.EquipmentType.Helmet, Value);
                break;
            case DefineEnum.StageRewardType.BuffAutoSwordAttack:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.AutoSword, Value, false);
                break;
            case DefineEnum.StageRewardType.BuffAutoHeal:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.AutoHeal, Value, false);
                break;
            case DefineEnum.StageRewardType.BuffGameSpeed2X:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.GameSpeed, Value, false);
                break;
            case DefineEnum.StageRewardType.BuffGold2X:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.Gold, Value, false);
                break;
            case DefineEnum.StageRewardType.RuneS:
                DataManager.instance.AddRune(DefineEnum.RuneType.Speed, Value);
                break;
            case DefineEnum.StageRewardType.RuneC:
                DataManager.instance.AddRune(DefineEnum.RuneType.Critical, Value);
                break;
            case DefineEnum.StageRewardType.RuneE:
                DataManager.instance.AddRune(DefineEnum.RuneType.Escape, Value);
                break;
            case DefineEnum.StageRewardType.RuneA:
                DataManager.instance.AddRune(DefineEnum.RuneType.Attack, Value);
                break;
            case DefineEnum.StageRewardType.RuneH:
                DataManager.instance.AddRune(DefineEnum.RuneType.Heal, Value);
                break;
            case DefineEnum.StageRewardType.BossTicket:
                DataManager.instance.AddTicket(Value, true);
                break;
        }
    }
}
