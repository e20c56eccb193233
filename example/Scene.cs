// The host's scene: the objects that the game's scripts look up or are wired to, filled as the
// editor would fill them, then woken together as a loaded scene is.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds, under one root, the objects and components that the game's scripts expect, and sets
/// their references by hand. The root stays inactive while everything is added, so no component
/// wakes until Build has wired all of them. The last step activates the root. Obj, Add and Label
/// are helpers that create a child, optionally inactive, with a component or a label text. Program
/// finds these objects by name, so the names given here are the words a script uses.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Parent of everything built; Program.Show leaves it out of label paths.
    /// </summary>
    public static GameObject Root;

    /// <summary>
    /// Activity is set after parenting, so an object created active still stays inactive in the
    /// hierarchy while Root is inactive.
    /// </summary>
    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel label = Add<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    public static void Build()
    {
        Root = new GameObject("Scene");
        // The root is deactivated before any child is added, so Awake on each component waits for
        // the final SetActive(true), when every reference set below is already in place.
        Root.SetActive(false);

        // DataManager's Awake uses Application.persistentDataPath and PlayerPrefs, so --data takes
        // effect only because Main applies it before Build.
        Add<DataManager>("DataManager", Root);

        HDSceneManager sceneManager = Add<HDSceneManager>("HDSceneManager", Root);
        // Both blocking objects start hidden; DataManager.TouchBlock shows and hides them.
        sceneManager.TouchBlockingObject = Obj("TouchBlockingObject", sceneManager.gameObject, false);
        sceneManager.IndicatorBackground = Obj("IndicatorBackground", sceneManager.gameObject, false);
        Indicator indicator = Add<Indicator>("Indicator", Root);
        indicator.MyGameObject = Obj("IndicatorObject", indicator.gameObject, false);

        Add<HDPopup.PopupManager>("PopupManager", Root);
        Add<TutorialManager>("TutorialManager", Root);

        // GameMain carries the scene objects that DataManager drives: the shield effect spot, the
        // emergency effect that EmergencyEscapeCo toggles, the ticket label that
        // EmergencyEscapeRefesh writes, and the two fairy objects that HeroDieBikeGoOutCo moves.
        GameMain gameMain = Add<GameMain>("GameMain", Root);
        gameMain.SpecialAbilityPos = Obj("SpecialAbilityPos", gameMain.gameObject).transform;
        gameMain.EmergencyEffect = Obj("EmergencyEffect", gameMain.gameObject, false);
        gameMain.EmergencyMoneyCountLabel = Label("EmergencyMoneyCountLabel", gameMain.gameObject);
        gameMain.HealerFairy = Obj("HealerFairy", gameMain.gameObject);
        gameMain.AttackerFairy = Obj("AttackerFairy", gameMain.gameObject);

        HeroObject hero = Add<HeroObject>("Hero", Root);
        // The hero and the sword energy each get a BoxCollider2D, so the "hit" command has
        // colliders to pass. The sword starts inactive, just above the hero at x -0.3.
        hero.gameObject.AddComponent<BoxCollider2D>();
        hero.transform.localPosition = new Vector3(-0.3f, 0, 0);
        SwordEnegy sword = Add<SwordEnegy>("SwordEnegy", Root, false);
        sword.transform.localPosition = new Vector3(-0.3f, 0.02f, 0);
        sword.gameObject.AddComponent<BoxCollider2D>();

        CheetPopup cheat = Add<CheetPopup>("CheetPopup", Root, false);
        cheat.EquipmentMaterialLabel = Label("EquipmentMaterialLabel", cheat.gameObject, "10");

        CouponPopup coupon = Add<CouponPopup>("CouponPopup", Root, false);
        coupon.CouponLabel = Label("CouponLabel", coupon.gameObject);
        coupon.CouponTitleLabel = Label("CouponTitleLabel", coupon.gameObject);
        coupon.CancelLabel = Label("CancelLabel", coupon.gameObject);
        coupon.OkLabel = Label("OkLabel", coupon.gameObject);

        // VocPopup reuses the child names CancelLabel and OkLabel from CouponPopup, so
        // Program.Find returns whichever of them is active.
        VocPopup voc = Add<VocPopup>("VocPopup", Root, false);
        // The email and message labels start with placeholder words, which a script replaces with
        // "type EmailLabel ..." and "type MessageLabel ...".
        voc.EmailLabel = Label("EmailLabel", voc.gameObject, "Email");
        voc.MessageLabel = Label("MessageLabel", voc.gameObject, "Message");
        voc.CouponTitleLabel = Label("VocTitleLabel", voc.gameObject, "Customer Inquiry");
        voc.CancelLabel = Label("CancelLabel", voc.gameObject);
        voc.OkLabel = Label("OkLabel", voc.gameObject);

        EmailSendPopup email = Add<EmailSendPopup>("EmailSendPopup", Root, false);
        email.TextLabel = Label("TextLabel", email.gameObject, "Send us an email");

        RunePopup rune = Add<RunePopup>("RunePopup", Root, false);
        // The number of cells is the length of the RuneCells array that RunePopup allocates
        // itself. RuneCountLabels is indexed by the same i, so it must be at least as long.
        for (int i = 0; i < rune.RuneCells.Length; i++)
        {
            // Cells are named RuneCell0, RuneCell1 and so on, but their children share names, so
            // Find by a child's name reaches only one of the cells.
            RuneCellObject cell = Add<RuneCellObject>("RuneCell" + i, rune.gameObject);
            cell.RuneSprite = Add<UISprite>("RuneSprite", cell.gameObject);
            cell.RuneTitleLabel = Label("RuneTitleLabel", cell.gameObject);
            cell.RuneTextLabel = Label("RuneTextLabel", cell.gameObject);
            cell.RuneBuyLabel = Label("RuneBuyLabel", cell.gameObject);
            cell.RuneLevelLabel = Label("RuneLevelLabel", cell.gameObject);
            cell.UpgradeButtonObject = Obj("UpgradeButton", cell.gameObject);
            cell.UpgradeButton = cell.UpgradeButtonObject.AddComponent<UIButton>();
            cell.UpgradeButtonSprite = cell.UpgradeButtonObject.AddComponent<UISprite>();
            cell.CompleteObject = Obj("CompleteObject", cell.gameObject, false);
            cell.CompleteLabel = Label("CompleteLabel", cell.CompleteObject);
            rune.RuneCells[i] = cell;
            rune.RuneCountLabels[i] = Label("RuneCountLabel" + i, rune.gameObject);
        }

        for (int i = 0; i < 3; i++)
        {
            StageMissionObject mission = Add<StageMissionObject>("StageMission" + i, Root);
            // CompleteSprite starts inactive and also parents the reward count label, so that
            // label stays hidden until the sprite is shown.
            mission.CompleteSprite = Add<UISprite>("CompleteSprite", mission.gameObject, false);
            mission.ClearTitleLabel = Label("ClearTitleLabel", mission.gameObject);
            mission.ClearRewardSprite = Add<UISprite>("ClearRewardSprite", mission.gameObject);
            mission.ClearRewardCountLabel = Label("ClearRewardCountLabel", mission.CompleteSprite.gameObject);
            mission.RewardButton = Add<UIButton>("RewardButton", mission.gameObject);
            mission.RewardButtonSprite = mission.RewardButton.gameObject.AddComponent<UISprite>();
            mission.RewardButtonLabel = Label("RewardButtonLabel", mission.RewardButton.gameObject);
            mission.RewardValueLabel = Label("RewardValueLabel", mission.gameObject);
            mission.CompleteShadow = Obj("CompleteShadow", mission.gameObject, false);
            mission.MissionBackgroundSprite = Add<UISprite>("MissionBackgroundSprite", mission.gameObject);
            mission.TA = mission.gameObject.AddComponent<TweenAlpha>();
            mission.TS = mission.gameObject.AddComponent<TweenScale>();
            // One hidden child per StageRewardType name, in the order Enum.GetNames returns them,
            // which follows the enum's underlying values.
            mission.RewardProductSprites = System.Enum.GetNames(typeof(DefineEnum.StageRewardType))
                .Select(name => Obj("Reward_" + name, mission.gameObject, false)).ToArray();
        }

        Add<TestScript>("TestScript", Root);

        // Activating the root wakes the components on every active object at once, as loading a
        // scene would. Children created inactive stay asleep.
        Root.SetActive(true);
    }
}
