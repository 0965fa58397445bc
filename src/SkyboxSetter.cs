/*
 * Spawns a skybox prefab chosen by mission number, SkyBox_1 for 1 and SkyBox_2 for 2 or 3, at a
 * fixed place and scale with fog off. Other numbers change nothing, and _skyBox keeps only the
 * latest one spawned.
 */
using UnityEngine;

public class SkyboxSetter : MonoBehaviour {
	private GameObject _skyBox;
	public void SetSkyBoxWithMissions(int mission){
		if(mission == 1){
			_skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox_1"),new Vector3(475.1706f,-112.0644f,-376.7023f),Quaternion.Euler(-90,0,0)) as GameObject;
			_skyBox.transform.localScale = new Vector3(33.54453f,33.54453f,33.54453f);
			RenderSettings.fog = false;
		}
		else if(mission == 2 || mission == 3){
			_skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox_2"),new Vector3(475.1706f,-112.0644f,-376.7023f),Quaternion.Euler(-90,0,0)) as GameObject;
			_skyBox.transform.localScale = new Vector3(33.54453f,33.54453f,33.54453f);
			RenderSettings.fog = false;
		}
			
	}
}
