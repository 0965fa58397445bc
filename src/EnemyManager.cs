/*
 * Tracks one enemy's hits and its death: body hits are counted and the third one kills, while a
 * head shot kills at once. Both death paths ask the object named SoundManagerGamePlay for the
 * dying sound, set a death bool in the Animator, mark any TerroistAnimController on the same
 * object as dead, report the kill to the GamePlayController, and destroy the enemy three seconds
 * later. Awake caches the controllers, and Start resets the counter and caches the Animator.
 */
using UnityEngine;

public class EnemyManager : MonoBehaviour
{
    Animator _animator;

    [HideInInspector]
    public int counter;

    GamePlayController _gamePlayController;

    TerroistAnimController _terroistAnimController;

    bool isThisDieOnce;

    void Awake()
    {
        _gamePlayController = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>();
        _terroistAnimController = gameObject.GetComponent<TerroistAnimController>();
    }

    void Start()
    {
        counter = 0;
        _animator = gameObject.GetComponent<Animator>();
    }

    public void EnemeyGetHitted()
    {
        // Three body hits kill; hits on an enemy already dying change nothing.
        if (isThisDieOnce)
        {
            return;
        }
        counter++;

        if (counter >= 3)
        {
            GameObject.Find("SoundManagerGamePlay").SendMessage("EnemyDyingSound",SendMessageOptions.DontRequireReceiver);
            _animator.SetBool("canDie1", true);
            // The flag keeps the death, and the kill it reports, to a single time per enemy.
            isThisDieOnce = true;
            if (_terroistAnimController != null)
            {
                _terroistAnimController.isDie = true;
            }

            CallToGamePlayControllerEnemyKilled();

            Destroy(gameObject, 3);
        }
    }

    public void EnemyGetHeadShot()
    {
        if (isThisDieOnce)
        {
            return;
        }
        // Head-shot deaths play their animation at three quarters of normal speed.
        _animator.speed = 0.75f;

        GameObject.Find("SoundManagerGamePlay").SendMessage("EnemyDyingSound", SendMessageOptions.DontRequireReceiver);
        _animator.SetBool("canDie2", true);
        isThisDieOnce = true;
        if (_terroistAnimController != null)
        {
            _terroistAnimController.isDie = true;
        }

        CallToGamePlayControllerEnemyKilled();

        Destroy(gameObject, 3);

        // Adds one to the running head-shot total in PlayerPrefs. GamePlayController sets this
        // total to zero at stage start, and the mission-completed screen reads it.
        PlayerPrefs.SetInt("HeadShots", PlayerPrefs.GetInt("HeadShots", 0) + 1);
    }

    private void CallToGamePlayControllerEnemyKilled()
    {
        if (_gamePlayController != null)
        {
            _gamePlayController.EnemyKilled();
        }
    }
}
