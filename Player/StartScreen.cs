using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Loc_StartScreen scene: the login form, the main menu that LoginScreen.OnCompleted shows and
/// the test scene menu. The options it opens are MainScene's (see <see cref="Options"/>).
/// </summary>
public static partial class MainScene
{
    /// <summary>The LoginScreen (its forms: LoginForm, ConnectionForm, ErrorForm).</summary>
    public static LoginScreen Login;

    /// <summary>The main menu (inactive until LoginScreen.OnCompleted); its panel holds NuovaPartita, Opzioni and Quit.</summary>
    public static MainMenu Menu;

    static partial void BuildLogin(Transform startCanvas);
    static partial void BuildTestSceneMenu(Transform startCanvas);

    /// <summary>Builds the start screen's objects (the builder registered as "Loc_StartScreen").</summary>
    public static void BuildStartScreen()
    {
        GameObject canvas = Ui("StartCanvas", null);
        canvas.AddComponent<Canvas>();

        BuildMainMenu(canvas.transform);
        BuildLoginScreen(canvas.transform);
        BuildLogin(canvas.transform);
        BuildTestSceneMenu(canvas.transform);
    }

    private static void BuildMainMenu(Transform canvas)
    {
        GameObject menu = Ui("MainMenu", canvas);
        Menu = menu.AddComponent<MainMenu>();
        GameObject panel = Ui("MainMenuPanel", menu.transform);
        SetField(Menu, "panel", panel);
        Button("NuovaPartita", panel.transform, Menu.NuovaPartita);
        // The options panel's own OpenOption message, opening it (MainMenu.HideShow then hides the panel).
        Button("Opzioni", panel.transform, () => PubSub.Publish(new OpenOption { opening = true }));
        Button("Quit", panel.transform, Menu.Quit);
        BuildMenuSaves(panel.transform);
        Listen(menu, Menu.HideShow, nameof(OpenOption));
        Listen(menu, Menu.QuitGameMessaage, nameof(PSM_QuitGame));
        menu.SetActive(false);
    }

    private static void BuildLoginScreen(Transform canvas)
    {
        GameObject root = Ui("LoginScreen", canvas);
        Login = root.AddComponent<LoginScreen>();
        Login.menu = Menu;
        Login.loginMenu = (RectTransform)root.transform;

        GameObject form = Ui("LoginForm", root.transform);
        Login.loginForm = (RectTransform)form.transform;
        Login.mailField = Ui("MailField", form.transform).AddComponent<TMP_InputField>();
        Login.passField = Ui("PassField", form.transform).AddComponent<TMP_InputField>();
        Login.passPlaceholder = Text("PassPlaceholder", Login.passField.transform, "Password");
        Login.mailField.onValueChanged.AddListener(_ => Login.OnFieldEdit());
        Login.passField.onValueChanged.AddListener(_ => Login.OnFieldEdit());
        Login.remember = Ui("Remember", form.transform).AddComponent<Toggle>();
        Button("Login", form.transform, Login.Login);
        EventSystem.firstSelectedGameObject = Login.mailField.gameObject;

        GameObject connection = Ui("ConnectionForm", root.transform);
        Login.connectionForm = (RectTransform)connection.transform;
        Login.connectionText = Text("ConnectionText", connection.transform, "");
        connection.SetActive(false);

        GameObject error = Ui("ErrorForm", root.transform);
        Login.errorForm = (RectTransform)error.transform;
        Login.errorText = Text("ErrorText", error.transform, "");
        Button("RetryLogin", error.transform, Login.Retry);
        error.SetActive(false);

        Listen(root, Login.Response, nameof(LoginResponse), nameof(DataRequestFromServerResponse), nameof(ConnectionCheckResponse));
    }
}
