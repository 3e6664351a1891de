/*
 * Stores one object's soundInfo1 entries and maps a sound name to one of them: damage, walk, run,
 * dash, attack or battle, with battle giving battleBGM.
 */
using UnityEngine;

public class soundInfo : MonoBehaviour
{
    public soundInfo1 damageSound;
    public soundInfo1 walkSound;
    public soundInfo1 runSound;
    public soundInfo1 dashSound;
    public soundInfo1 attackSound;
    public soundInfo1 battleBGM;

    public soundInfo1 getSoundInfo(string soundName) {
        // Stays null, and is returned as null, unless one of the names below matches.
        soundInfo1 soundInfo1 = null;
        if (soundName == "damage") {
            soundInfo1 = damageSound;
        }
        else if (soundName == "walk") {
            soundInfo1 = walkSound;
        }
        else if (soundName == "run") {
            soundInfo1 = runSound;
        }
        else if (soundName == "dash") {
            soundInfo1 = dashSound;
        }
        else if (soundName == "attack") {
            soundInfo1 = attackSound;
        } 
        else if (soundName == "battle") {
            soundInfo1 = battleBGM;
        }
        return soundInfo1;
    }

}
