/*
 * Drives the login screen. On start it restores remembered credentials from serializer profile 1
 * and publishes a connection check. Login publishes a LoginRequest, and Response routes each
 * reply. A completed login triggers a server data request, and a non-error data reply calls
 * OnCompleted, which shows the main menu and saves or deletes the remembered credentials. Failures
 * go through OnErrorLogin to the error form, and Retry brings back the login form. Each switch to
 * profile 1 is followed by a switch back to profile 0.
 */
using ToolBox.Serialization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using PubSubSystem;
using Proyecto26;

public class LoginScreen : MonoBehaviour
{
    public Toggle remember;
    public RectTransform loginForm;
    public RectTransform connectionForm;
    public RectTransform errorForm;

    public TextMeshProUGUI errorText;
    public TextMeshProUGUI connectionText;

    public TMP_InputField mailField;
    public TMP_InputField passField;
    public TextMeshProUGUI passPlaceholder;

    public MainMenu menu;
    public RectTransform loginMenu;
    EventSystem system;
    string email;
    /// <summary>
    /// Holds the hashed password, either loaded from remembered data or computed in Login; this is
    /// the value that is sent and saved.
    /// </summary>
    string md5Pass;

    public class RememberData : IData
    {
        public string email;
        public string pass;
    }

    const string rememberKey = "remember";
    /// <summary>
    /// remembering is set only when saved credentials were loaded, and edited marks a real user
    /// change, so together they tell Login whether to reuse the stored email and hash.
    /// </summary>
    bool remembering;
    bool edited;
    string placeholderOldText;
    Color placeholderOldColor;


    private void Awake()
    {
        system = EventSystem.current;
        // Remembered credentials live in profile 1, and restoring profile 0 afterwards leaves the
        // default profile active for other code.
        DataSerializer.ChangeProfile(1);
        if (DataSerializer.HasKey(rememberKey))
        {
            remembering = true;
            RememberData data = DataSerializer.Load<IData>(rememberKey) as RememberData;
            email = data.email;
            md5Pass = data.pass;
            mailField.text = email;
            remember.isOn = true;
            placeholderOldColor = passPlaceholder.color;
            placeholderOldText = passPlaceholder.text;
            // The password field itself stays empty, so the placeholder is made to look like a
            // masked password; its old text and colour are kept so that OnFieldEdit can restore
            // them.
            passPlaceholder.text = "*******";
            passPlaceholder.color = Color.black;
        }
        DataSerializer.ChangeProfile(0);
        PubSub.Publish(new ConnectionCheck());
    }

    public void OnFieldEdit()
    {
        // Edit events that leave the password empty and the email unchanged are ignored, so only a
        // real change marks the credentials as edited.
        if (passField.text == "" && email == mailField.text)
            return;
        edited = true;
        if (remembering)
        {
            passPlaceholder.text = placeholderOldText;
            passPlaceholder.color = placeholderOldColor;
        }
    }
    private void CheckConnectionResult(bool connected)
    {
        // This message only is present on loading so we can activate the login here
        if (connected)
        {            
            loginForm.gameObject.SetActive(false);
            OnCompleted(); // already logged in (back from a game): the main menu, as after a login
        }
        else
        {
            loginForm.gameObject.SetActive(true);
        }
    }
    public void Login()
    {
        // With remembered credentials and no edits, the stored email and hash are sent unchanged;
        // otherwise the typed password is hashed and the typed email is used.
        if (!remembering || edited)
        {
            md5Pass = RestAPIHandler.MD5Hash(passField.text);
            email = mailField.text;
        }
        PubSub.Publish(LoginRequest.Create(email, md5Pass));
        loginForm.gameObject.SetActive(false);
        connectionForm.gameObject.SetActive(true);
        connectionText.text = "Connessione...";
    }

    public void Response(IMessage message)
    {
        switch (message)
        {
            case LoginResponse:
                var login = message as LoginResponse;
                if (login.status == LoginResponse.Status.completed)
                {
                    SyncData();
                    return;
                }
                OnErrorLogin(login.exception);
                break;
            case DataRequestFromServerResponse:
                var data = message as DataRequestFromServerResponse;
                // A status of completed or empty counts as success; only error goes to the error
                // form.
                if (data.status != DataRequestFromServerResponse.Status.error)
                {
                    OnCompleted();
                    return;
                }
                OnErrorLogin(data.exception);
                break;
            case ConnectionCheckResponse:
                var connection = (message as ConnectionCheckResponse);
                CheckConnectionResult(connection.connected);
                break;
            default:
                break;
        }
    }
    public void OnCompleted()
    {
        connectionForm.gameObject.SetActive(false);
        // The screen is hidden before the credentials are handled; with remember off, any earlier
        // saved credentials are deleted so the next start shows an empty form.
        gameObject.SetActive(false);
        menu.gameObject.SetActive(true);
        DataSerializer.ChangeProfile(1);
        if (remember.isOn)
        {
            RememberData data = new RememberData();
            data.email = email;
            data.pass = md5Pass;
            DataSerializer.Save<IData>(rememberKey, data);
        }
        else if(DataSerializer.HasKey(rememberKey))
        {
            DataSerializer.DeleteKey(rememberKey);
        }
        DataSerializer.ChangeProfile(0);
    }

    void SyncData()
    {
        PubSub.Publish(new DataRequestFromServer());
        connectionForm.gameObject.SetActive(true);
        connectionText.text = "Sincronizzazione Dati...";

    }

    public void OnErrorLogin(RequestException error)
    {
        connectionForm.gameObject.SetActive(false);
        errorForm.gameObject.SetActive(true);
        // Network errors get a fixed message; otherwise the server response body is parsed as an
        // ErrorResponse and its Response text is shown.
        if (error.IsNetworkError)
        {
            errorText.text = "Connessione assente, controllare la connessione e riprovare";
            return;
        }
        RestAPIHandler.ErrorResponse r = JsonUtility.FromJson<RestAPIHandler.ErrorResponse>(error.Response);
        errorText.text = r.Response;
    }

    public void Retry()
    {
        errorForm.gameObject.SetActive(false);
        loginForm.gameObject.SetActive(true);
    }
    public void Update()
    {
        if(Input.GetKeyDown(KeyCode.Tab))
        {
            if(system.currentSelectedGameObject != null)
            {
                Selectable next = null;
                // Tab moves the selection to the selectable below the current one, or wraps to the
                // EventSystem's first selected object when there is nothing below.
                next = system.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnDown();
                if(next == null)
                {
                    next = system.firstSelectedGameObject.GetComponent<Selectable>();
                }
                if (next != null)
                {
                    InputField inputfield = next.GetComponent<InputField>();
                    if (inputfield != null)
                        inputfield.OnPointerClick(new PointerEventData(system));  //if it's an input field, also set the text caret

                    system.SetSelectedGameObject(next.gameObject, new BaseEventData(system));
                }
            }
        }
    }
}
