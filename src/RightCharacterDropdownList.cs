using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RightCharacterDropdownList : MonoBehaviour {
    /// <summary>
    /// Index 0 is a placeholder. Positions must match the dropdown's option indices, because
    /// AddOptions appends these to whatever options already exist.
    /// </summary>
    List<string> RightCharacters = new List<string>() {
        "-- Select a character --",
        "1 - Eagle 鷹",
        "2 - Octopus 蛸",
        "3 - Peacock 孔雀",
        "4 - Ant 蟻",
        "5 - Elephant 象"
    };


    public Dropdown dropdown;
    public Text selectedRightCharacter;
    
    // Called when the value of the select (dropdown) changes,
    // get the index of the currentle selected option and assign it to the selectedCharacter variable
    public void Dropdown_IndexChanged(int index) {
        selectedRightCharacter.text = RightCharacters[index];
    }

    void Start() {
        CharacterList();
    }

    // Add items to the list
     void CharacterList() {
        dropdown.AddOptions(RightCharacters);
    }
    
}
