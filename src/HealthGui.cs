/*
 * Each frame, shows the local player's health as a bar width and a "health|half-max" label,
 * treating half of max health as full. The health component is fetched lazily, since the player
 * may not exist yet.
 */
using UnityEngine;
using UnityEngine.UI;
using CoverShooter;

public class HealthGui : MonoBehaviour
{
    [SerializeField]
    private Text text;
    [SerializeField]
    private RectTransform Slider;


    CharacterHealth characterHealth;
    float startWidth;
    float health, max;

    CharacterMotor characterMotor;

    void Start()
    {
        // The bar's authored width is taken as the full-scale width.
        startWidth = Slider.sizeDelta.x;   
    }

    public void Set()
    {
        var rect = Slider.sizeDelta;
        // With max 200 and health 50, width is 50/100, which is half of startWidth.
        rect.x = health / (max / 2) * startWidth;
        Slider.sizeDelta = rect;

        text.isProcess = true;
        text.text = Mathf.RoundToInt(health) + "|" + (max / 2);
        text.isProcess = false;    
    }

    void Update()
    {
        // Until a player exists, the bar is left untouched.
        if (!characterHealth)
        {
            characterMotor = CharacterMotor.myPlayer;
            if (characterMotor)
            {
                characterHealth = CharacterMotor.myPlayer.GetComponent<CharacterHealth>();
            } else return;
            
        }

        health = characterHealth.Health;
        max = characterHealth.MaxHealth;
        // This clamp keeps the bar from growing past startWidth.
        if (health > max / 2f)
        {
            health = max / 2f;
        }

        Set();
    }
}
