/*
 * Holds one bubble's widgets; isPlayer decides which pool CloseChat returns it to.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ChatMessage : MonoBehaviour
{
    public bool isPlayer;
    public TextMeshProUGUI nome;
    public TextMeshProUGUI text;
    public Image immagine;
}
