using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

class TextRollAnimal : MonoBehaviour
{


    int mOldScore;
    public int newScore;

    Sequence mScoreSequence;
    public Text currentScoreText;

    void Awake()
    {
        // Auto-kill is off so the sequence is kept when it completes; the next RollAnim kills it.
        mScoreSequence = DOTween.Sequence();
        mScoreSequence.SetAutoKill(false);
    }

    public void RollAnim()
    {
        // A sequence takes no appends once it has started, so each roll gets a new one. A roll
        // still playing is completed first, so the label shows the score this roll starts from.
        mScoreSequence.Kill(true);
        mScoreSequence = DOTween.Sequence();
        mScoreSequence.SetAutoKill(false);
        //此处使用Sequence。Sequence中添加的动画可以依次进行 或者依次进行
        mScoreSequence.Append(DOTween.To((value) =>
        {
            // Floor drops the fractional part of the tweened value, so 12.7 shows as "12".
            double v = Math.Floor(value);
            currentScoreText.text = v + "";
        }, mOldScore, newScore, 0.4f));

        // The next roll starts from the score this one targets.
        mOldScore = newScore;
    }


    public void TextRollAnim(Sequence sequence,Text textLabel,int oldNum, int newNum,float rollTime)
    {
        //此处使用Sequence。Sequence中添加的动画可以依次进行 或者依次进行
        sequence.Append(DOTween.To((value) =>
        {
            double v = Math.Floor(value);
            textLabel.text = v + "";
        }, oldNum, newNum, rollTime));

    }

}
