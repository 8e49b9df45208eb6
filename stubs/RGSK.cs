// Stand-in for the racing kit's car controller: it holds the values that the game sets; no physics.
namespace RGSK {

	public class Car_Controller : UnityEngine.MonoBehaviour {
		public float boost;
		public float brakeTorque;
		public float topSpeed;
		public float engineTorque;
	}
}
