/*
 * Finds the shared game components on the object tagged "Games" in Awake and publishes them
 * through static fields, so other scripts see them only once Awake has run. Awake also equips two
 * guns in an order set by ydcount. Start passes the resource prefabs to the weapon, map and prop
 * managers, then starts the game.
 */
using UnityEngine;

public class GamePlayR : MonoBehaviour
{
    public static GameResR gameRes;
    public static MoveR move;
    public static EffectsManagerR effectsManager;
    public static ArmR arm;       
    #region gameSoundResPlay
    public static GameSoundResPlayR gameSoundResPlay = null;    
    #endregion
    #region Instance
    #region unity
    void Awake()
    {
        gameSoundResPlay = GameObject.FindGameObjectWithTag("Games")
            .GetComponent<GameSoundResPlayR>();
        gameRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR>();
        move = GameObject.FindGameObjectWithTag("Games").GetComponent<MoveR>();
        effectsManager = GameObject.FindGameObjectWithTag("Games").GetComponent<EffectsManagerR>();
        arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();

        // A ydcount of 0 equips gun 1 then 5, and 1 reverses that order; any other value equips
        // nothing here.
        if (GameR.gameManager.ydcount == 0)
        {
            GameR.weaponManager.EquipeGun(1);
            GameR.weaponManager.EquipeGun(5);
        }
        else if (GameR.gameManager.ydcount == 1)
        {
            GameR.weaponManager.EquipeGun(5);
            GameR.weaponManager.EquipeGun(1);
        }
    }

    private bool bStartGame;
    private bool bGame;
	void Start ()
    {
        // If weaponManager is null, setup is skipped, bStartGame stays false and StartGame is
        // never called.
        if (GameR.weaponManager != null && !bGame)
        {
            GameR.weaponManager.SetWeaponsPref(gameRes.weapons);
            GameR.mapManager.setMapsPref(gameRes.maps);
            GameR.propManager.SetDecoyPref(gameRes.decoy);

            bGame = true;
            bStartGame = true;
        }

        if (bStartGame)
        {
            bStartGame = false;
            GameR.gameManager.StartGame();
        }
	}
	
	void Update ()
    {

	}
    #endregion
    #endregion
}
