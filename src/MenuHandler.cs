/*
 * Each frame while energy is zero, it counts a timer down on a label and hides the start-mission
 * button. When the timer runs out it grants one energy, resets the timer to 30 seconds and starts
 * a recharge that repeats every 10 seconds, capped at the number of energy icons.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {
	

	public GameObject Energy_Panel;
	
	float TimerValue;
	float minutes;
	float seconds;
	
	public GameObject TimerLbl;
	
	public GameObject StartMissionBtn;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		StartTimer();
	}
	
	public void StartTimer()
	{
		if(EnergyHandler.GetEnergy() == 0)
		{
			TimerLbl.SetActive(true);
			StartMissionBtn.SetActive(false);
			
			// While counting, the repeating recharge is cancelled every frame. For example,
			// TimerValue 75 gives minutes 1.25 and seconds 15, shown as "1:15". TimerValue starts
			// at 0, so the first pass drops just below zero and the next frame takes the refill
			// branch.
			if(TimerValue >=0)
			{
				TimerValue -= Time.deltaTime;
				minutes = TimerValue / 60f;
				seconds = TimerValue % 60f;
				TimerLbl.GetComponent<UILabel>().text = (int)minutes + ":" + ((int)seconds).ToString("00");
				
				CancelInvoke("TimeCheckToIncreaseEnergy");
				
			}
			else if (TimerValue <=0)
			{
				TimerLbl.SetActive(false);
				StartMissionBtn.SetActive(true);
				TimerValue = 30f;
				EnergyHandler.SetEnergy(1);
				Energy_Panel.GetComponent<EnergyUI>().PlusOrMinusEnergyLevel();
				InvokeRepeating("TimeCheckToIncreaseEnergy",0,10.0f);
			}
			
		}
		
	}
	
	/// <summary>
	/// Adds one energy up to the panel's number of icons, then shows it.
	/// </summary>
	void TimeCheckToIncreaseEnergy()
	{
		EnergyUI energyUI = Energy_Panel.GetComponent<EnergyUI>();
		if(EnergyHandler.GetEnergy() < energyUI.EnergyIcons.Length)
		{
			EnergyHandler.SetEnergy(EnergyHandler.GetEnergy() + 1);
		}
		energyUI.PlusOrMinusEnergyLevel();
	}
	
	public void StartMission()
	{
		
	}
}
