/*
 * Copies the opponent car's stats for the current GameConstant.GameLevel into the parent
 * Car_Controller at Start, and does nothing if no controller is found.
 */
using UnityEngine;

public class OpponentGameManagerScript : MonoBehaviour {

    
    RGSK.Car_Controller CC;
    public GameObject OpponentGameManager;
	// Use this for initialization
	void Start () {
        CC =OpponentGameManager.GetComponentInParent<RGSK.Car_Controller>();
        if(CC!=null)
        {
            Debug.Log("here");
            Debug.Log(GameConstant.GameLevel);
            // Syncing to the level first makes the four values read next belong to that level.
            GameConstant.OpponentCarProperties.SynchronizeProperties(GameConstant.GameLevel);
            CC.boost = GameConstant.OpponentCarProperties.Boost;
            CC.brakeTorque = GameConstant.OpponentCarProperties.Brake;
            CC.topSpeed = GameConstant.OpponentCarProperties.TopSpeed;
            CC.engineTorque = GameConstant.OpponentCarProperties.EngineToruqe;
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
