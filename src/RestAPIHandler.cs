/*
 * Talks to a REST backend through RestClient, taking requests as PubSub messages in OnRestRequest
 * and publishing the results back. Login posts the credentials and a per-device id and stores the
 * returned token and account id; later requests carry the token in the x-Token header of the
 * shared dataRequest. Each request method sets the shared status to handling, and its callbacks
 * set it to completed or error. The coroutines poll that single field, so they depend on only one
 * request running at a time. On failure they show the error and wait for RetryLogin, then log in
 * again and repeat.
 */
using System;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using PubSubSystem;
using Articy.Unity;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Febucci.UI;
using UnityEngine.SceneManagement;
using ToolBox.Serialization;
using Proyecto26;

public class RestAPIHandler : MonoBehaviour
{
    public Canvas connectionLostCanvas;
    /// <summary>
    /// Copied into dataRequest.Retries in Awake, so changing it later does not affect that helper.
    /// </summary>
    public int tries;

    //Login
    [SerializeField]
    private bool Test = true;
    
    private readonly string tokenPath = @"https://app.game-backend.example/api/auth/token";
    public string mail = "player@mail.example";
    public string pass = "PASSWORD_PLACEHOLDER";
    /// <summary>
    /// Stays empty until a Login succeeds; Info reports no connection while it is empty.
    /// </summary>
    private string currentToken = "";

    //Ui
    public TextMeshProUGUI errorText;
    public Button retryButton;
    public Button exitToMenuButton;

    private RequestStatus status;


    //Player
    private int accountid;
    /// <summary>
    /// Built on each read, so it always uses the accountid from the latest successful Login.
    /// </summary>
    private string playerIndicatoriPath
    {
        get => string.Format(@"https://app.game-backend.example/api/account/{0}/indicatori", accountid);
    }
    private string playerDataPath
    {
        get => string.Format(@"https://app.game-backend.example/api/account/{0}/savegame", accountid);
    }

    /// <summary>
    /// One helper is reused for the indicatori, savegame and token requests; each request method
    /// overwrites Uri and Body before sending.
    /// </summary>
    private RequestHelper dataRequest;
    private RequestException lastException;
    private bool retry = false;
    /// <summary>
    /// True from the Login post until either callback runs; the retry loops wait on it before
    /// starting over.
    /// </summary>
    private bool loggingIn = false;

    private void Awake()
    {
        // The header starts with the current empty token, and Login later replaces that entry in
        // place. Because RetryCallbackOnlyOnNetworkErrors is false, Retry runs on every automatic
        // retry, including those after server errors.
        dataRequest = new RequestHelper
        {
            Headers = new Dictionary<string, string>
        {
            { "x-Token" ,currentToken}
        },
            EnableDebug = true,
            Retries = tries,
            RetrySecondsDelay = 2,
            RetryCallbackOnlyOnNetworkErrors = false,
            RetryCallback = Retry
        };
    }

    private void OnEnable()
    {
        // Every completed save triggers a savegame upload; the handler is removed in OnDisable so
        // a disabled component uploads nothing.
        MonoBehaviourSingletonPersistent<DataManager>.Instance.OnSaveEnded += SyncCallbackOnSaveEnded;
    }
    private void OnDisable()
    {
        MonoBehaviourSingletonPersistent<DataManager>.Instance.OnSaveEnded -= SyncCallbackOnSaveEnded;
    }
    #region Send data Implementation
    /// <summary>
    /// Loops each phase until the server accepts it: first the savegame snapshot, then, if
    /// indicatori is true, the indicatori from data. data may be null only when indicatori is
    /// false, as in the save-ended path. There is no limit on retry rounds. Once all phases
    /// succeed, both buttons are hidden and SendRestDataSuccess is published.
    /// </summary>
    public IEnumerator SendDataRoutine(PlayerData data, bool indicatori = true)
    {
        //Send data (Request)
        bool completed = false;
        while (!completed)
        {
            errorText.text = "Invio Dati";
            SendData();
            // SendData sets status to handling before it returns, so this wait does not pass on
            // the result of a previous request.
            yield return new WaitUntil(() => status != RequestStatus.handling);
            if (status == RequestStatus.error)
            {
                retryButton.gameObject.SetActive(true);
                exitToMenuButton.gameObject.SetActive(true);
                Debug.LogError("errore invio dati");
                // Network errors get a fixed message, while server errors show the Response text
                // of the error body when it has one.
                if (lastException.IsNetworkError)
                    errorText.text = "Connessione assente, controllare la connessione e riprovare";
                else
                {
                    errorText.text = ReadErrorText(lastException);
                }
                yield return new WaitUntil(() => retry);
                retry = false;

                // Logging in again after the player asks to retry refreshes the token before the
                // next attempt. The loop waits for the login to finish before starting over.
                Login();
                yield return new WaitWhile(() => loggingIn);
            }
            else if (status == RequestStatus.completed)
                completed = true;
        }

        if (indicatori)
        {
            //Send Indicatori (Request)
            completed = false;
            while (!completed)
            {
                errorText.text = "Sincronizzazione del Salvataggio";
                // Copies completion, load count, duration and dates from DataManager into data
                // before each attempt, so a retry sends the current values.
                UpdateAdditionalData(data);
                SendIndicatori(data);
                yield return new WaitUntil(() => status != RequestStatus.handling);
                if (status == RequestStatus.error)
                {
                    retryButton.gameObject.SetActive(true);
                    exitToMenuButton.gameObject.SetActive(true);
                    if (lastException.IsNetworkError)
                        errorText.text = "Connessione assente, controllare la connessione e riprovare";
                    else
                    {
                        errorText.text = ReadErrorText(lastException);
                    }
                    yield return new WaitUntil(() => retry);
                    retry = false;

                    Login();
                    yield return new WaitWhile(() => loggingIn);
                }
                else if (status == RequestStatus.completed)
                    completed = true;
            }
        }

        retryButton.gameObject.SetActive(false);
        exitToMenuButton.gameObject.SetActive(false);

        PubSub.Publish(new SendRestDataSuccess());
    }
    #endregion

    /// <summary>
    /// Returns the MD5 of the text's ASCII bytes as lowercase hex, two digits per byte (0x0f
    /// becomes "0f"), so the 16 hash bytes give 32 characters. Encoding.ASCII turns non-ASCII
    /// characters into '?', so strings that differ only in those characters hash the same.
    /// </summary>
    public static string MD5Hash(string text)
    {
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        md5.ComputeHash(Encoding.ASCII.GetBytes(text));

        //get hash result after compute it
        byte[] result = md5.Hash;

        StringBuilder strBuilder = new StringBuilder();
        for (int i = 0; i < result.Length; i++)
        {
            //change it into 2 hexadecimal digits
            //for each byte
            strBuilder.Append(result[i].ToString("x2"));
        }

        return strBuilder.ToString();
    }

    /// <summary>
    /// Uses the Response field of a JSON error body when it is present and non-empty. It falls back
    /// to the exception message when the body has no such field, or when JsonUtility throws
    /// ArgumentException because the body is not valid JSON.
    /// </summary>
    private static string ReadErrorText(RequestException e)
    {
        try
        {
            var err = JsonUtility.FromJson<ErrorResponse>(e.Response);
            if (err != null && !string.IsNullOrEmpty(err.Response))
                return err.Response;
        }
        catch (ArgumentException) { }
        return e.Message;
    }

    

    /// <summary>
    /// The three type checks are independent. A SendRestData message returns success at once,
    /// without any request, when DataManager marks the game as already completed.
    /// </summary>
    public void OnRestRequest(global::PubSubSystem.IMessage message)
    {
       
        if( message is LoginRequest loginRequest)
        {
            mail = loginRequest.username;
            pass = loginRequest.password;
            Login();
        }

        if (message is SendRestData sendRestData)
        {
            if(MonoBehaviourSingletonPersistent<DataManager>.Instance.gameAlreadyCompleted)
            {
                PubSub.Publish(new SendRestDataSuccess());
                return;
            }
            StartCoroutine(SendDataRoutine(sendRestData.playerData));
        }

        if (message is DataRequestFromServer)
        {
            StartCoroutine(GetDataRoutine());

        }
    }

    /// <summary>
    /// Repeats GetIndicatori with the same retry-and-login pattern as SendDataRoutine. The success
    /// callback sets gameAlreadyCompleted, so the check below reads the server's value. A completed
    /// game publishes completed without downloading the savegame; otherwise GetData downloads it
    /// and publishes its own response.
    /// </summary>
    IEnumerator GetDataRoutine()
    {
        //Get data (Request) 
        bool completed = false;
        while (!completed)
        {
            errorText.text = "Ricezione Dati";
            GetIndicatori();
            yield return new WaitUntil(() => status != RequestStatus.handling);
            if (status == RequestStatus.error)
            {
                retryButton.gameObject.SetActive(true);
                exitToMenuButton.gameObject.SetActive(true);
                Debug.LogError("errore invio dati");
                if (lastException.IsNetworkError)
                    errorText.text = "Connessione assente, controllare la connessione e riprovare";
                else
                {
                    errorText.text = ReadErrorText(lastException);
                }
                yield return new WaitUntil(() => retry);
                retry = false;

                Login();
                yield return new WaitWhile(() => loggingIn);
            }
            else if (status == RequestStatus.completed)
                completed = true;
        }
        
        if (MonoBehaviourSingletonPersistent<DataManager>.Instance.gameAlreadyCompleted)
        {
            PubSub.Publish(DataRequestFromServerResponse.Create(DataRequestFromServerResponse.Status.completed));
            yield break;
        }

        GetData();
    }
    /// <summary>
    /// Releases the coroutine that is waiting on retry and hides both buttons until the next
    /// failure shows them again.
    /// </summary>
    public void RetryLogin()
    {
        retry = true;
        retryButton.gameObject.SetActive(false);
        exitToMenuButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Stops every request loop on this component, then passes the last loaded scene not named
    /// MainScene or DontDestroyOnLoad to ChangeScene along with Loc_StartScreen. If no such scene
    /// is loaded, it passes an empty name.
    /// </summary>
    public void ExitToMainMenu()
    {
        StopAllCoroutines();

        string scene = "";
        for (int i = 0; i < SceneManager.sceneCount; i++)
        {
            Scene sceneAt = SceneManager.GetSceneAt(i);
            if (sceneAt.name != "MainScene" && sceneAt.name != "DontDestroyOnLoad")
                scene = sceneAt.name;
        }
        MonoBehaviourSingletonPersistent<GameManager>.Instance.ChangeScene(scene, "Loc_StartScreen");
        connectionLostCanvas.gameObject.SetActive(false);
    }

    #region Requests
    /// <summary>
    /// Gives request and response bodies a ToString that prints their public fields as indented
    /// JSON.
    /// </summary>
    public abstract class JsonBody
    {
        public override string ToString()
        {
            return JsonUtility.ToJson(this, true);
        }
    }

    /// <summary>
    /// A GUID is created the first time and kept in PlayerPrefs under id, so later logins from this
    /// install send the same dispositivo_id.
    /// </summary>
    private void Login()
    {
        if (!PlayerPrefs.HasKey("id"))
            PlayerPrefs.SetString("id", Guid.NewGuid().ToString());

        RequestHelper req = new RequestHelper
        {
            Uri = tokenPath,
            Body = new TokenCreation
            {
                dispositivo_id = PlayerPrefs.GetString("id"),
                email = mail,
                password = pass
            },
            EnableDebug = true,
        };

        loggingIn = true;
        RestClient.Post<TokenCreationResponse>(req)
            .Then(res =>
            {
                loggingIn = false;
                currentToken = res.token;
                accountid = res.account_id;
                Debug.Log($"{accountid}");

                // Updating the shared header makes every following dataRequest carry the new
                // token.
                dataRequest.Headers["x-Token"] = currentToken;
                PubSub.Publish(LoginResponse.Create(LoginResponse.Status.completed));
            })
            .Catch(err =>
            {
                loggingIn = false;
                Debug.LogError((err as RequestException).Response);
                lastException = err as RequestException;
                PubSub.Publish(LoginResponse.Create(LoginResponse.Status.error, err as RequestException));


  
            });
        Debug.Log(req.Uri);
    }

    /// <summary>
    /// Checks the session with a GET on the token path; with no token yet it publishes false at
    /// once and sends no request.
    /// </summary>
    public void Info()
    {
        if(currentToken == "")
        {
            PubSub.Publish(ConnectionCheckResponse.Create(false));
            return;
        }

        dataRequest.Uri = tokenPath;
        dataRequest.Body = null;
        status = RequestStatus.handling;

        RestClient.Get<TokenData>(dataRequest)
            .Then(res =>
            {
                OpenCloseErrorPanel(false);
                Debug.Log($"{res.account_id},{res.denominazione}");
                status = RequestStatus.completed;
                PubSub.Publish(ConnectionCheckResponse.Create(true));
            })
            .Catch(err =>
            {
                lastException = err as RequestException;
                Debug.LogError((err as RequestException).Response);
                status = RequestStatus.error;
                PubSub.Publish(ConnectionCheckResponse.Create(false));
            });
    }


    /// <summary>
    /// Sends a DELETE on the token path with the current header; currentToken keeps its value.
    /// </summary>
    private void Logout()
    {
        dataRequest.Uri = tokenPath;
        dataRequest.Body = null;
        status = RequestStatus.handling;

        RestClient.Delete(dataRequest)
            .Then(res =>
            {
                OpenCloseErrorPanel(false);
                status = RequestStatus.completed;
            })
            .Catch(err =>
            {
                lastException = err as RequestException;
                Debug.LogError((err as RequestException).Response);
                status = RequestStatus.error;
            });
    }

    private void SendIndicatoriTest()
    {
        var req = new SendRestData();

        req.playerData = new PlayerData
        {
            violenzaDomestica = false,
            sessualitaScorretta = 3,
            alcol = 2,
            ansiaSociale = 1,
            autolesionismo = 2,
            problemiAlimentari = 3,
            problemiAutoritaEBorderline = 1,
            bullismoAttivo = 23,
            bullismoPassivo = 24,
            dispersioneScolastica = 4,
            droga = false,
            empatia = 3,
            fumo = true,
            influenzabilita = 2,
            attacchiRabbia = 5,
            completato = true,
            durata = 2,
            volteCaricamento = 2,
            dataInizio = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
            dataFine = DateTime.Now.ToString("yyyy-MM-dd HH:mm")
        };
       
        SendIndicatori(req.playerData);
    }

    /// <summary>
    /// Opening is skipped while a scene named Loc_StartScreen is loaded. ResponseError is published
    /// only when the canvas actually changes state, so repeated calls publish nothing.
    /// </summary>
    void OpenCloseErrorPanel(bool open)
    {
        if (open)
        {
            for (int i = 0; i < SceneManager.sceneCount; i++)
            {
                Scene sceneAt = SceneManager.GetSceneAt(i);
                if (sceneAt.name == "Loc_StartScreen")
                {
                    return;
                }
            }

            if (!connectionLostCanvas.gameObject.activeSelf)
            {
                connectionLostCanvas.gameObject.SetActive(true);
                PubSub.Publish(ResponseError.Create(ResponseError.Status.error));
            }
        }
        else
        {
            if (connectionLostCanvas.gameObject.activeSelf)
            {
                connectionLostCanvas.gameObject.SetActive(false);
                PubSub.Publish(ResponseError.Create(ResponseError.Status.resolved));
            }
        }
    }

    private void TestEndGame()
    {
        PubSub.Publish(new PSM_UpdateEndGame());
    }
    
    /// <summary>
    /// Sends all-zero indicatori with both dates set to DateTime.MinValue, without a retry loop.
    /// </summary>
    private void ResetIndicatoriTest()
    {
        var req = new SendRestData();

        req.playerData = new PlayerData
        {
            violenzaDomestica = false,
            sessualitaScorretta = 0,
            alcol = 0,
            ansiaSociale = 0,
            autolesionismo = 0,
            problemiAlimentari = 0,
            problemiAutoritaEBorderline = 0,
            bullismoAttivo = 0,
            bullismoPassivo = 0,
            dispersioneScolastica = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 0,
            attacchiRabbia = 0,
            completato = false,
            durata = 0,
            volteCaricamento = 0,
            dataInizio = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm"),
            dataFine = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm")
        };

        SendIndicatori(req.playerData);
    }

    /// <summary>
    /// dataFine is sent only for a completed game; otherwise DateTime.MinValue in the same format
    /// marks it as unset. durata truncates currentTime, so 125.9 becomes 125.
    /// </summary>
    private void UpdateAdditionalData(PlayerData playerData)
    {
        playerData.completato = MonoBehaviourSingletonPersistent<DataManager>.Instance.completato;
        playerData.volteCaricamento = MonoBehaviourSingletonPersistent<DataManager>.Instance.volteCaricamento;
        playerData.durata = (int)MonoBehaviourSingletonPersistent<DataManager>.Instance.currentTime;
        playerData.dataInizio = MonoBehaviourSingletonPersistent<DataManager>.Instance.dataInizio.ToString("yyyy-MM-dd HH:mm");
        playerData.dataFine = playerData.completato ? MonoBehaviourSingletonPersistent<DataManager>.Instance.dataFine.ToString("yyyy-MM-dd HH:mm") : DateTime.MinValue.ToString("yyyy-MM-dd HH:mm");
    }
    /// <summary>
    /// Sends a PUT with the player data to this account's indicatori path, and reports the outcome
    /// only through status.
    /// </summary>
    private void SendIndicatori(PlayerData playerData)
    {
        dataRequest.Uri = playerIndicatoriPath;
        dataRequest.Body = playerData;
        status = RequestStatus.handling;

        RestClient.Put(dataRequest)
            .Then(res =>
            {
                OpenCloseErrorPanel(false);
                status = RequestStatus.completed;
                Debug.Log(res.StatusCode.ToString());
            })
            .Catch(err =>
            {
                lastException = err as RequestException;
                status = RequestStatus.error;
                Debug.LogError((err as RequestException).Response);
            });
    }

    private void GetIndicatori()
    {
        dataRequest.Uri = playerIndicatoriPath;
        dataRequest.Body = null;
        status = RequestStatus.handling;

        RestClient.Get<PlayerData>(dataRequest)
            .Then(res =>
            {
                OpenCloseErrorPanel(false);
                status = RequestStatus.completed;
                MonoBehaviourSingletonPersistent<DataManager>.Instance.gameAlreadyCompleted = res.completato;
                // The start date counts as present unless it is empty or equals DateTime.MinValue
                // in the format with seconds.
                MonoBehaviourSingletonPersistent<DataManager>.Instance.iniziato = res.dataInizio != "" && res.dataInizio != DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
                MonoBehaviourSingletonPersistent<DataManager>.Instance.volteCaricamento = res.volteCaricamento;
                Debug.Log("," + res.ToString());
            })
            .Catch(err =>
            {
                lastException = err as RequestException;
                Debug.LogError((err as RequestException).Response);
                status = RequestStatus.error;
            });
    }

    private void SendData()
    {
        // The serialized save bytes are sent as a Base64 string in the snapshot field.
        var serializedData = DataSerializer.GetSerializedData();

        var data = new SaveDataSnapshot();

        data.snapshot = Convert.ToBase64String(serializedData);

        dataRequest.Uri = playerDataPath;
        dataRequest.Body = data;
        status = RequestStatus.handling;

        RestClient.Put(dataRequest)
          .Then(res =>
          {
              OpenCloseErrorPanel(false);
              Debug.Log(res.StatusCode.ToString());
              status = RequestStatus.completed;
          })
          .Catch(err =>
          {
              lastException = err as RequestException;
              status = RequestStatus.error;
              Debug.LogError((err as RequestException).Response);
          });
    }

    /// <summary>
    /// Starts the savegame-only upload as its own coroutine on this component, so the upload keeps
    /// running after this enumerator finishes.
    /// </summary>
    private IEnumerator SyncCallbackOnSaveEnded()
    {
        StartCoroutine(SendDataRoutine(null, false));

        yield return null;
    }
    private void GetData()
    {
        dataRequest.Uri = playerDataPath;
        dataRequest.Body = null;
        status = RequestStatus.handling;


        RestClient.Get<SaveDataSnapshot>(dataRequest)
            .Then(res =>
            {
                OpenCloseErrorPanel(false);
                Debug.Log("," + res.ToString());
                
                // An empty snapshot loads an empty byte array and publishes empty instead of
                // completed.
                if (res.snapshot == "")
                {
                    DataSerializer.LoadFromExternal(new byte[] { });
                    PubSub.Publish(DataRequestFromServerResponse.Create(DataRequestFromServerResponse.Status.empty));
                    status = RequestStatus.completed;
                    return;
                }
                DataSerializer.LoadFromExternal(Convert.FromBase64String(res.snapshot));
                status = RequestStatus.completed;

                PubSub.Publish(DataRequestFromServerResponse.Create(DataRequestFromServerResponse.Status.completed));
            })
            .Catch(err =>
            {
                lastException = err as RequestException;
                Debug.LogError(lastException.Response);
                status = RequestStatus.error;
                PubSub.Publish(DataRequestFromServerResponse.Create(DataRequestFromServerResponse.Status.error, lastException));
            });
    }

    /// <summary>
    /// RestClient calls this on each automatic retry of dataRequest; it only opens the
    /// connection-lost panel, which the next successful request closes.
    /// </summary>
    private void Retry(RequestException err, int retry)
    {
        OpenCloseErrorPanel(true);
    }
    #endregion
    #region Response Classes

    private class TokenCreation : JsonBody
    {
        public string dispositivo_id;
        public string email;
        public string password;
    }

    private class TokenCreationResponse : JsonBody
    {
        public string token;
        public int account_id;
    }

    private class TokenData : JsonBody
    {
        public int account_id;
        public string denominazione;
    }

    private class SaveDataSnapshot : JsonBody
    {
        public string snapshot;
    }

    public class ErrorResponse
    {
        public string Response;
    }

    /// <summary>
    /// status holds handling while a request is in flight, then completed or error once its
    /// callback runs.
    /// </summary>
    private enum RequestStatus
    {
        handling,
        completed,
        error
    }
    #endregion
}
