/*
 * Fills a UI Text with the localized title or description of one achievement, chosen by a code
 * such as "1-5", and shows whether that achievement has been earned. The language index and each
 * earned flag are read from PlayerPrefs at every refresh, so the component keeps no copy of them.
 * Each instance runs in one of two modes set in the Inspector. As a pop-up, it fills its text once
 * in Start, slides its parent in and back out with DOTween, then deactivates the parent. As a list
 * entry, it refreshes in Update each time achievementPanel reaches local position zero. TextCheck
 * is the single entry point, routing the code to one of thirty-four per-achievement methods that
 * share one layout.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Configured only through serialized fields. isTitle and isInformation choose which string the
/// text receives. If both are set, the description wins, because every Text1_ method writes it
/// after the title.
/// </summary>
public class AchievementTextScript : MonoBehaviour
{
    /// <summary>
    /// Latch for list mode: set to true once the text has been refreshed for the current visit of
    /// achievementPanel to the origin, and cleared when the panel moves away. Because it is
    /// serialized, starting it as true delays the first refresh until the panel has left zero once.
    /// </summary>
    [SerializeField] private bool isRead;
    /// <summary>
    /// Target of every string assignment. It must be assigned whenever textNumber matches a known
    /// code, a title or information flag is set, and the Language pref is 0, 1 or 2; otherwise the
    /// assignment throws.
    /// </summary>
    [SerializeField] private Text text;
    /// <summary>
    /// Compared by exact, case-sensitive string equality in TextCheck against "1-1" through "1-34".
    /// Any other value, including null, an empty string or "1-01", matches nothing and leaves the
    /// text as authored.
    /// </summary>
    [SerializeField] private string textNumber;
    /// <summary>
    /// When true, the text receives the achievement's name, and in list mode the earned-state
    /// backgrounds are updated.
    /// </summary>
    [SerializeField] private bool isTitle;
    /// <summary>
    /// When true, the text receives the description; this is written after the title, so it
    /// overwrites it if both flags are set.
    /// </summary>
    [SerializeField] private bool isInformation;
    /// <summary>
    /// Read only in list mode. The local position of its RectTransform is the signal that the panel
    /// is open.
    /// </summary>
    [SerializeField] private GameObject achievementPanel;
    /// <summary>
    /// List mode swaps this pair: when the achievement's earned flag is 1, blackGround is hidden
    /// and blackGroundGet is shown. The swap only goes one way; nothing in this class shows
    /// blackGround again or hides blackGroundGet.
    /// </summary>
    [SerializeField] private Image blackGround;
    /// <summary>
    /// Never touched in pop-up mode, because the only code that uses it sits behind a
    /// !isAchievement check, so it may stay unassigned there.
    /// </summary>
    [SerializeField] private Image blackGroundGet;
    /// <summary>
    /// True selects pop-up mode: Start fills the text, animates the parent and later hides it, and
    /// Update does nothing. False selects list mode, where Start does nothing and Update drives
    /// refreshes.
    /// </summary>
    [SerializeField] private bool isAchievement;
    /// <summary>
    /// Runs once when the component first becomes enabled; only pop-up mode does anything here.
    /// </summary>
    private void Start()
    {
        if (isAchievement)
        {
            // Text is filled before the tweens start, so the pop-up already shows the right
            // strings when it begins to move.
            TextCheck();
            // The two tweens on the parent form a timeline. From 0 to 1 s the parent moves to
            // local Y 115, it holds until 2 s, then from 2 to 3 s it moves to Y 155. Both tweens
            // are created now on the same axis; SetDelay(2) keeps the second from starting until
            // the first has finished.
            transform.parent.transform.DOLocalMoveY(115,1);
            transform.parent.transform.DOLocalMoveY(155,1).SetDelay(2);
            // Invoke finds the method by its name string, so renaming DisAbleAchievement without
            // changing this literal means the pop-up is never hidden. At 6 s the parent has been
            // resting at Y 155 for three seconds.
            Invoke("DisAbleAchievement",6);
        }
    }

    /// <summary>
    /// Deactivates the parent object, which takes this child component inactive with it and ends
    /// the pop-up.
    /// </summary>
    void DisAbleAchievement()
    {
         transform.parent.gameObject.active = false;
    }

    /// <summary>
    /// List mode only. Polls each frame for the panel reaching the origin and refreshes the text
    /// once per arrival, so a changed language or a newly earned achievement shows the next time
    /// the panel is opened.
    /// </summary>
    private void Update()
    {
        if (!isAchievement)
        {
            // If achievementPanel is unassigned, destroyed or lacks a RectTransform, GetComponent
            // throws. The empty catch discards the exception, so that frame simply does no refresh
            // and Update carries on.
            try
            {
                // Example: the panel lands on (0,0,0) while isRead is false, so TextCheck runs and
                // isRead becomes true; later frames at the origin skip this block. Unity's Vector3
                // == compares within a small tolerance, so a position extremely close to zero also
                // counts as arrived.
                if (!isRead && achievementPanel.GetComponent<RectTransform>().localPosition ==
                    new Vector3(0, 0, 0))
                {
                    // TextCheck runs before isRead is set. If it throws, for example on an
                    // unassigned text, the latch stays false and the refresh is tried again next
                    // frame.
                    TextCheck();
                    isRead = true;
                }
                // Once the panel leaves the origin the latch resets, which arms the refresh for
                // the next time the panel returns.
                if (achievementPanel.GetComponent<RectTransform>().localPosition !=
                    new Vector3(0, 0, 0) && isRead)
                {
                    isRead = false;
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Routes textNumber to its Text1_ method. The checks are separate ifs rather than else-ifs,
    /// but because the codes are distinct at most one can match; an unknown code calls nothing.
    /// Adding an achievement needs both a new branch here and a matching method.
    /// </summary>
    private void TextCheck()
    {
        // Example: "1-5" fails the first four tests and calls Text1_5. The remaining tests still
        // run but all fail, because matching is on whole strings, not prefixes.
        if (textNumber == "1-1")
        {
            Text1_1();
        }

        if (textNumber == "1-2")
        {
            Text1_2();
        }

        if (textNumber == "1-3")
        {
            Text1_3();
        }

        if (textNumber == "1-4")
        {
            Text1_4();
        }

        if (textNumber == "1-5")
        {
            Text1_5();
        }

        if (textNumber == "1-6")
        {
            Text1_6();
        }

        if (textNumber == "1-7")
        {
            Text1_7();
        }

        if (textNumber == "1-8")
        {
            Text1_8();
        }

        if (textNumber == "1-9")
        {
            Text1_9();
        }

        // "1-10" is not equal to "1-1", so it reaches only this branch, never the Text1_1 branch
        // above.
        if (textNumber == "1-10")
        {
            Text1_10();
        }

        if (textNumber == "1-11")
        {
            Text1_11();
        }

        if (textNumber == "1-12")
        {
            Text1_12();
        }

        if (textNumber == "1-13")
        {
            Text1_13();
        }

        if (textNumber == "1-14")
        {
            Text1_14();
        }

        if (textNumber == "1-15")
        {
            Text1_15();
        }

        if (textNumber == "1-16")
        {
            Text1_16();
        }

        if (textNumber == "1-17")
        {
            Text1_17();
        }

        if (textNumber == "1-18")
        {
            Text1_18();
        }

        if (textNumber == "1-19")
        {
            Text1_19();
        }

        if (textNumber == "1-20")
        {
            Text1_20();
        }

        if (textNumber == "1-21")
        {
            Text1_21();
        }

        if (textNumber == "1-22")
        {
            Text1_22();
        }

        if (textNumber == "1-23")
        {
            Text1_23();
        }

        if (textNumber == "1-24")
        {
            Text1_24();
        }

        if (textNumber == "1-25")
        {
            Text1_25();
        }

        if (textNumber == "1-26")
        {
            Text1_26();
        }

        if (textNumber == "1-27")
        {
            Text1_27();
        }

        if (textNumber == "1-28")
        {
            Text1_28();
        }

        if (textNumber == "1-29")
        {
            Text1_29();
        }

        if (textNumber == "1-30")
        {
            Text1_30();
        }

        if (textNumber == "1-31")
        {
            Text1_31();
        }

        if (textNumber == "1-32")
        {
            Text1_32();
        }

        if (textNumber == "1-33")
        {
            Text1_33();
        }

        // Last routed code. Anything past "1-34" falls through with no change to the text.
        if (textNumber == "1-34")
        {
            Text1_34();
        }
    }

    /// <summary>
    /// Achievement 1-1. Every Text1_ method has this layout: the title block picks a string by the
    /// Language pref and then, in list mode, checks the earned flag; the information block picks
    /// the description. The pref is read once per comparison, so there are up to six reads per
    /// call.
    /// </summary>
    private void Text1_1()
    {
        if (isTitle)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a player who never chose a
            // language gets the English string. A stored value other than 0, 1 or 2 matches no
            // branch and leaves the text unchanged.
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Explorer 1-1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-1";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-1";
            }

            // Only list entries show earned state. The pop-up skips this block, so blackGround and
            // blackGroundGet are never needed there.
            if (!isAchievement)
            {
                // The flag key embeds the same code as textNumber. Any value other than 1,
                // including a missing key read as 0, leaves the plain background in place.
                if (PlayerPrefs.GetInt("AchievementGet1-1") == 1)
                {
                    // Hiding the plain background and showing the earned one performs the swap.
                    // Neither image is restored when the flag is not 1.
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        // Runs after the title block, so with both isTitle and isInformation set, this description
        // replaces the title just written.
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-1关卡";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ1をクリアする";
            }
        }
    }

    /// <summary>
    /// Achievement 1-2. Follows the same flow as Text1_1, with the title "Explorer 1-2" for
    /// Language 0 and the earned key "AchievementGet1-2".
    /// </summary>
    private void Text1_2()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Explorer 1-2";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-2";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-2";
            }

            // In pop-up mode this block is skipped, so the pop-up sets only its text and shows
            // nothing about earned state.
            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-2") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-2";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-2关卡";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ2をクリアする";
            }
        }
    }

    /// <summary>
    /// Example: with Language 1, isTitle true, isAchievement false and AchievementGet1-3 equal to
    /// 1, the text shows the Chinese title and the earned background replaces the plain one.
    /// </summary>
    private void Text1_3()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Explorer 1-3";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-3";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-3";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-3") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-3";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-3关卡";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ3をクリアする";
            }
        }
    }

    /// <summary>
    /// Last of the four "Explorer" entries. With Language 2 and only isInformation set, just the
    /// Japanese description is written; the backgrounds are left alone because they belong to the
    /// title block.
    /// </summary>
    private void Text1_4()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Explorer 1-4";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-4";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-4";
            }

            if (!isAchievement)
            {
                // With the key stored as 2 or any value other than 1, this test fails and the
                // entry keeps its unearned look.
                if (PlayerPrefs.GetInt("AchievementGet1-4") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-4";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-4关卡";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ4をクリアする";
            }
        }
    }

    /// <summary>
    /// Code 1-5 starts the "Treasure hunters" set. Its titles carry the suffixes 1-1 to 1-4, so the
    /// number shown in the title differs from textNumber: code 1-5 shows the title suffix 1-1.
    /// </summary>
    private void Text1_5()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure hunters 1-1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-1";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-1";
            }

            if (!isAchievement)
            {
                // The earned flag follows the code, AchievementGet1-5, not the 1-1 suffix shown in
                // the title.
                if (PlayerPrefs.GetInt("AchievementGet1-5") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-1关卡中获得了特殊物品";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Code 1-6 shows the title suffix 1-2 and reads the earned flag AchievementGet1-6.
    /// </summary>
    private void Text1_6()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure hunters 1-2";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-2";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-2";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-6") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-2";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2关卡中获得了特殊物品";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Code 1-7 shows the title suffix 1-3 and reads the key AchievementGet1-7.
    /// </summary>
    private void Text1_7()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure hunters 1-3";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-3";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-3";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-7") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-3";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3关卡中获得了特殊物品";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Code 1-8 closes the Treasure hunters set, with the title suffix 1-4 and the key
    /// AchievementGet1-8.
    /// </summary>
    private void Text1_8()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure hunters 1-4";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-4";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-4";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-8") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-4";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-4关卡中获得了特殊物品";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-4ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Code 1-9. The English title contains escaped double quotes, which the Text displays as
    /// literal quote marks.
    /// </summary>
    private void Text1_9()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Say goodbye \"pink poison dog\"";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "再见了粉毒狗";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "さようなら 粉毒犬";
            }

            if (!isAchievement)
            {
                // Earned check for 1-9. Like every entry, it is re-evaluated at each refresh, so
                // an achievement earned while the panel was closed appears the next time it opens.
                if (PlayerPrefs.GetInt("AchievementGet1-9") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Defeat the Bang";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "击败阿邦";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "邦を破る";
            }
        }
    }

    /// <summary>
    /// Code 1-10 is the first of three coin tiers: 20, 50 and 100 coins in codes 1-10 to 1-12. Each
    /// tier has its own key, so earning one tier changes only that entry's background.
    /// </summary>
    private void Text1_10()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Gold coin collector Lv.1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "见习金币收集者";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "(見習い)金貨収集者";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-10") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Collect 20 gold pieces in area 1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域收集20枚金币";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1エリアに金貨を20枚集める";
            }
        }
    }

    /// <summary>
    /// Code 1-11, the middle coin tier, at 50 coins, read from AchievementGet1-11.
    /// </summary>
    private void Text1_11()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Gold coin collector Lv.2";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "见习金币收集家";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "(見習い)金貨収集家";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-11") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Collect 50 gold pieces in area 1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域收集50枚金币";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1エリアに金貨を50枚集める";
            }
        }
    }

    /// <summary>
    /// Code 1-12, the top coin tier, at 100 coins. The English title ends in "Lv.Max" rather than a
    /// number.
    /// </summary>
    private void Text1_12()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Gold coin collector Lv.Max";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "见习金币收集大亨";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "(見習い)金貨収集の達人";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-12") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Collect 100 gold pieces in area 1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域收集100枚金币";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1エリアに金貨を100枚集める";
            }
        }
    }

    /// <summary>
    /// Code 1-13 is the first of three enemy tiers: 10, 25 and 50 enemies in codes 1-13 to 1-15.
    /// </summary>
    private void Text1_13()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Rats connoisseur";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "捕鼠行家";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ネズミ捕りの名人";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-13") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Destroy 10 enemies in zone 1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域内击败10个敌人";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "エリア1で10体の敵を全滅させる";
            }
        }
    }

    /// <summary>
    /// Code 1-14, the middle enemy tier. Its English title again uses escaped quotes, shown
    /// literally.
    /// </summary>
    private void Text1_14()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "\"Rats\" talent show";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "灭鼠达人";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ネズミ殺しの達人";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-14") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Destroy 25 enemies in zone 1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域内击败25个敌人";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "エリア1で25体の敵を全滅させる";
            }
        }
    }

    /// <summary>
    /// Code 1-15, the top enemy tier, at 50 enemies, read from AchievementGet1-15.
    /// </summary>
    private void Text1_15()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Rat terminator";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "鼠灾终结者";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ねずみターミネーター";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-15") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Destroy 50 enemies in zone 1";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域内击败50个敌人";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "エリア1で50体の敵を全滅させる";
            }
        }
    }

    /// <summary>
    /// Code 1-16. The language branches are independent ifs with distinct values, so exactly one
    /// assignment happens for a valid index, and reordering them changes nothing.
    /// </summary>
    private void Text1_16()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Surprise";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "没想到吧";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "なに";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-16") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Hit by a falling step at the 1-1 level";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-1被掉落的台阶砸中";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1レベルで落下したステップでぶつかった";
            }
        }
    }

    /// <summary>
    /// Code 1-17. Earned state comes from AchievementGet1-17; a key of 0 or a missing key keeps the
    /// plain background.
    /// </summary>
    private void Text1_17()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "No Flag";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "不做旗手";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "旗手をしない";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-17") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Level 1-1 without using the save point";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在没有使用存档点的情况下通关1-1关卡";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1ステージを使用ポイントなしでクリアする";
            }
        }
    }

    /// <summary>
    /// Code 1-18. With isInformation set and Language 0, the text becomes the English sentence
    /// about the kanban boards.
    /// </summary>
    private void Text1_18()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Intellectual";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "知识份子";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "インテリ";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-18") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In level 1-1, read all the prompt kanban boards";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-1关卡中,看完所有的提示看板";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1ステージで提示看板を全部見る";
            }
        }
    }

    /// <summary>
    /// Code 1-19 has the longest descriptions. Nothing here wraps or shortens a string, so how they
    /// fit is left to the Text component's own overflow settings.
    /// </summary>
    private void Text1_19()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Super mimicry";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "超级模仿秀";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "スーパー模造ショー";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-19") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Mice that mimic your actions in level 1-1 are killed 5 times without ending the current level";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在不结束当前关卡的情况下,在1-1关卡中被模仿你行动的小鼠杀死5次";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "現在のステージを終了しない場合、1-1のステージであなたの行動を真似したマウスに5回殺される";
            }
        }
    }

    /// <summary>
    /// Code 1-20. Title and description come from the same Language read pattern, so switching
    /// language and reopening the panel updates both.
    /// </summary>
    private void Text1_20()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Animal cage";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "困兽之笼";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "眠獣の檻";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-20") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In level 1-1, you get caught in the bricks and are surrounded";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在关卡1-1中,被砖块困住之后围杀";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ1-1では、ブロックに閉じ込められた後に囲い殺す";
            }
        }
    }

    /// <summary>
    /// Code 1-21. In pop-up mode only these strings matter; the earned check below is skipped.
    /// </summary>
    private void Text1_21()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Rocket Avenger";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "火箭复仇者";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ロケット・アベンジャー";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-21") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Complete your revenge with a rocket launcher for the first time";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "第一次使用火箭发射器完成你的复仇";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ロケット発射機を使ってあなたの復讐を果たしたのは初めてです";
            }
        }
    }

    /// <summary>
    /// Code 1-22, read from AchievementGet1-22.
    /// </summary>
    private void Text1_22()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Death from heaven";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "死从天降";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "死は天から降ってくる";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-22") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, kill an enemy due to a cloud of rage falling";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,让一名敌人死于愤怒云的掉落";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2では、敵1人を憤怒雲の落下で死なせる";
            }
        }
    }

    /// <summary>
    /// Code 1-23. With Language 2 and isTitle, the title string is written; if isInformation is
    /// also set, it is immediately replaced by the Japanese description.
    /// </summary>
    private void Text1_23()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Unexpected trouble";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "飞来横祸";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "とんだ災難";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-23") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, hit by signboard";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,被路标看板砸中";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2では標識看板に当たった";
            }
        }
    }

    /// <summary>
    /// Code 1-24. All three title strings contain escaped quotes around the quoted word.
    /// </summary>
    private void Text1_24()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Super size \"Express\"";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "超大号\"快递\"";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "超特大\"宅急送\"";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-24") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, he was hit by an oversized remote-controlled missile";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,被特大号遥控导弹砸中";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2では、特大リモコンミサイルで破壊された";
            }
        }
    }

    /// <summary>
    /// Code 1-25. The earned flag AchievementGet1-25 affects only the backgrounds, never which
    /// string is chosen.
    /// </summary>
    private void Text1_25()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Yay, it's parachute";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "呀,是降落伞";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "あら、パラシュート";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-25") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, death occurs after the parachute explodes while standing in situ";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,站在原地欣赏降落伞的爆炸后死亡";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2ではパラシュートの爆発を見守った後、死亡した";
            }
        }
    }

    /// <summary>
    /// Code 1-26. Each title ends with a literal trailing ellipsis that is part of the string
    /// itself.
    /// </summary>
    private void Text1_26()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Please queue up for the ticket, thank y...";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "请排队买票,谢讠...";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "并んで切符をください、謝讠..";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-26") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, use apples to kill the apple orchard ticket collector and other people in line";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,用苹果击杀掉苹果园的检票员,以及排队的其它人";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−3では,リンゴ園の改札員や,列に並んでいる他の人をリンゴで殺す";
            }
        }
    }

    /// <summary>
    /// Code 1-27, read from AchievementGet1-27.
    /// </summary>
    private void Text1_27()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "It ought to be worth something";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "这东西应该值点钱";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "これはいくらかの値打ちがある";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-27") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, the cheese is sold to Leo the merchant";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将奶酪出售给商人Leo";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−3ではチーズを商人のレオに売る";
            }
        }
    }

    /// <summary>
    /// Code 1-28. Setting isTitle or isInformation alone picks the single string for that slot;
    /// with neither set, this method changes nothing.
    /// </summary>
    private void Text1_28()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Mandatory SCANNING of QR code";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "强行扫码";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "QRコードの強制走査";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-28") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, it is hit by the QR code";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,被二维码击中";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3では、それはQRコード";
            }
        }
    }

    /// <summary>
    /// Code 1-29, read from AchievementGet1-29.
    /// </summary>
    private void Text1_29()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "No pan, No way";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "破釜沉狐";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "破釜沈狐";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-29") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1 to 3, he sells the pan he just got to Leo";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将刚拿到的平底锅卖给Leo";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3では、入手したばかりのフライパンをLeoに売る";
            }
        }
    }

    /// <summary>
    /// Code 1-30. Its earned state comes from the key AchievementGet1-30.
    /// </summary>
    private void Text1_30()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "No pan, No way";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "破釜沉狐";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "破釜沈狐";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-30") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1 to 3, he sells the pan he just got to Leo";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将刚拿到的平底锅卖给Leo";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3では、入手したばかりのフライパンをLeoに売る";
            }
        }
    }

    /// <summary>
    /// Code 1-31. A Language value of 3 or above leaves the text exactly as it was before the call.
    /// </summary>
    private void Text1_31()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Inversion of the earth";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "反转地球";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "反転地球";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-31") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, it reverses the earth's surface and core";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将地球的表面与核心进行倒转";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−3では,地球の表面をコアと反転させる";
            }
        }
    }

    /// <summary>
    /// Code 1-32, read from AchievementGet1-32.
    /// </summary>
    private void Text1_32()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "What a disgusting feeling";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "好讨厌的感觉";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "いやな感じ";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-32") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, he and Leo are blasted into the air";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,和Leo一起被击飞上天";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3ではレオと共に飛ばされる";
            }
        }
    }

    /// <summary>
    /// Code 1-33. Once the earned background has been swapped in, a later refresh with the flag at
    /// 0 does not swap it back.
    /// </summary>
    private void Text1_33()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "God Apple Falls";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "神果降临";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "神の果が降る";
            }

            if (!isAchievement)
            {
                if (PlayerPrefs.GetInt("AchievementGet1-33") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, it conjures something that shouldn't be there";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,召唤了某个不该出现的东西";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3ではあるまじきものを召喚する";
            }
        }
    }

    /// <summary>
    /// Code 1-34 is the last code TextCheck routes. A new achievement needs its own method in this
    /// layout, plus a branch in TextCheck and a matching AchievementGet key.
    /// </summary>
    private void Text1_34()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "It's wrong to overeat";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "暴饮暴食是不对的";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "暴飲暴食は正しくない";
            }

            if (!isAchievement)
            {
                // Final earned check. The key is built from the same code string as textNumber,
                // "1-34".
                if (PlayerPrefs.GetInt("AchievementGet1-34") == 1)
                {
                    blackGround.gameObject.active = false;
                    blackGroundGet.gameObject.active = true;
                }
            }
        }

        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-4, you see the problem of overeating";
            }

            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-4中,目睹了暴饮暴食的问题所在";
            }

            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−4で暴飲暴食の問題点を目撃した";
            }
        }
    }
}
