/*
 * Shows one news article and pages through a 1-based index stored in an Articy global variable.
 * SetArticleUI fills the text and image from a PSMNewsAppSpeaking message, then redraws the paging
 * from the stored index and count. NextNews and PrevNews read both variables and move the index,
 * wrapping when LoopPaging is set and stopping at the ends otherwise. They then write the index
 * back, redraw the paging and fire their event.
 */
using Articy.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NewsAppUIController : MonoBehaviour
{
    [Header("News UI")]
    public Image image;
    public TextMeshProUGUI textBox;

    [Header("Paging")]
    public bool LoopPaging;
    public TextMeshProUGUI pagingText;
    public Image pagingNextButton;
    public Image pagingPrevButton;
    public Sprite pagingNextEnabled;
    public Sprite pagingNextDisabled;
    public Sprite pagingPrevEnabled;
    public Sprite pagingPrevDisabled;

    [Header("Articy Variables")]
    public string newsIndexVariableName;
    public string newsCountVariableName;
    public string newsReadedVariableName;

    [Header("Events")]
    public UnityEvent onNextNewsClick;
    public UnityEvent onPrevNewsClick;
    public UnityEvent onFinishDialog;

    public void SetArticleUI(PubSubSystem.IMessage message)
    {
        if (message is PSMNewsAppSpeaking messageData)
        {
            textBox.SetText(messageData.articleText, true);
            image.sprite = messageData.articleImage;

            var newsCount = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsCountVariableName);
            var currIndex = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsIndexVariableName);
            SetPagingUI(currIndex, newsCount);
        }
    }

    /// <summary>
    /// Example without looping: index 1 of 3 shows "1 / 3" with prev disabled and next enabled.
    /// With a count of 1, both buttons are disabled. With LoopPaging, both stay enabled.
    /// </summary>
    private void SetPagingUI(int currIndex, int newsCount)
    {
        pagingText.SetText($"{currIndex} / {newsCount}");

        pagingNextButton.sprite = pagingNextEnabled;
        pagingPrevButton.sprite = pagingPrevEnabled;

        if (!LoopPaging)
        {
            if (currIndex == 1)
            {
                pagingPrevButton.sprite = pagingPrevDisabled;
            }

            if (currIndex == newsCount)
            {
                pagingNextButton.sprite = pagingNextDisabled;
            }
        }
    }

    public void NextNews()
    {
        var newsCount = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsCountVariableName);
        var currIndex = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsIndexVariableName);

        // Example with a count of 3 and index 3: looping wraps to 1. Without looping, the method
        // returns before writing the variable or firing onNextNewsClick.
        if (LoopPaging)
        {
            if (currIndex + 1 > newsCount)
            {
                currIndex = 1;
            }
            else
            {
                currIndex++;
            }
        }
        else
        {
            if (currIndex + 1 > newsCount)
            {
                return;
            }
            else
            {
                currIndex++;
            }
        }

        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(newsIndexVariableName, currIndex);
        SetPagingUI(currIndex, newsCount);
        onNextNewsClick?.Invoke();
    }

    public void PrevNews()
    {
        var newsCount = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsCountVariableName);
        var currIndex = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsIndexVariableName);

        // Index 1 wraps to newsCount when looping. Without looping, it returns with nothing
        // written and no event fired.
        if (LoopPaging)
        {
            if (currIndex - 1 == 0)
            {
                currIndex = newsCount;
            }
            else
            {
                currIndex--;
            }
        }
        else
        {
            if (currIndex - 1 == 0)
            {
                return;
            }
            else
            {
                currIndex--;
            }
        }

        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(newsIndexVariableName, currIndex);
        SetPagingUI(currIndex, newsCount);
        onPrevNewsClick?.Invoke();
    }

    /// <summary>
    /// The bound is the read count, not the news count. Example: with 2 read, index 3 fires
    /// onFinishDialog, while index 2 returns without it.
    /// </summary>
    public void FinishDialogNews()
    {
        var newsCount = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsReadedVariableName);
        var currIndex = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(newsIndexVariableName);

        if (currIndex <= newsCount) return;

        onFinishDialog?.Invoke();
    }
}
