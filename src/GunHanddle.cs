using UnityEngine;

/// <summary>
/// On the player: fires the gun along the main camera's view, and hides the gun model while the scope is on.
/// </summary>
public class GunHanddle : MonoBehaviour
{
	public Gun gun;
	public GameObject muzzleFlash;
	public GameObject gunModel;

	bool zoomed;

	public void Shoot()
	{
		if(gun.isPaused)
		{
			return;
		}
		muzzleFlash.SetActive(true);
		GameObject.FindGameObjectWithTag("GamePlayBtns").GetComponent<GamePlayButtonsController>().player_shooted();

		Transform mainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		RaycastHit hit;
		if(Physics.Raycast(mainCamera.position, mainCamera.forward, out hit))
		{
			if(hit.collider.tag == "Head")
			{
				hit.transform.parent.GetComponent<EnemyManager>().EnemyGetHeadShot();
			}
			else if(hit.collider.tag == "Enemies")
			{
				hit.collider.GetComponent<EnemyManager>().EnemeyGetHitted();
			}
			else if(hit.collider.tag == "Civilian")
			{
				GetComponent<PlayerManager>().CiviliansDieByPlayer();
			}
		}
	}

	public void Zoom()
	{
		zoomed = !zoomed;
		gunModel.SetActive(!zoomed);
	}
}
