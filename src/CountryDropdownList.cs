/*
 * Fills a UI dropdown with a fixed list of country labels when the scene starts, and copies the
 * chosen label into a text field whenever the selection changes. One list feeds both steps, so a
 * dropdown option's index and its list index line up, which lets the change handler find the label
 * by index. That holds only while the dropdown has no other options, because AddOptions appends to
 * whatever options are already there. Entry 0 is a prompt rather than a country, so index 0 means
 * nothing has been picked yet.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CountryDropdownList : MonoBehaviour {
    /// <summary>
    /// Each entry is display text made of a two-letter code, " - " and a name. Codes are not
    /// unique: several entries share "UM", and two share "SJ". Do not use the code as a key. Order
    /// matters, because a position here is the dropdown index passed to Dropdown_IndexChanged.
    /// </summary>
    List<string> countries = new List<string>() {
        "-- Select a country --",
        "AF - Afghanistan", "AX - Åland Islands", "AL - Albania", "DZ - Algeria", "AS - American Samoa", "AD - Andorra", "AO - Angola",
        "AI - Anguilla", "AQ - Antarctica", "AG - Antigua and Barbuda", "AR - Argentina", "AM - Armenia", "AW - Aruba", "AU - Australia",
        "AT - Austria", "AZ - Azerbaijan", "BS - Bahamas, The", "BH - Bahrain", "UM - Baker Island", "BD - Bangladesh", "BB - Barbados",
        "BY - Belarus", "BE - Belgium", "BZ - Belize", "BJ - Benin", "BM - Bermuda", "BT - Bhutan", "BO - Bolivia", "BA - Bosnia and Herzegovina",
        "BW - Botswana", "BV - Bouvet Island", "BR - Brazil", "IO - British Indian Ocean Territory", "VG - British Virgin Islands", "BN - Brunei",
        "BG - Bulgaria", "BF - Burkina Faso", "BI - Burundi", "KH - Cambodia", "CM - Cameroon", "CA - Canada", "CV - Cape Verde", "KY - Cayman Islands",
        "CF - Central African Republic", "TD - Chad", "CL - Chile", "CN - China", "CX - Christmas Island", "CC - Cocos (Keeling) Islands", "CO - Colombia",
        "KM - Comoros", "CD - Congo, Democratic Republic of the", "CG - Congo, Republic of the", "CK - Cook Islands", "CR - Costa Rica", "CI - Cote d'Ivoire",
        "HR - Croatia", "CU - Cuba", "CY - Cyprus", "CZ - Czech Republic", "DK - Denmark", "DJ - Djibouti", "DM - Dominica", "DO - Dominican Republic",
        "TL - East Timor", "EC - Ecuador", "EG - Egypt", "SV - El Salvador", "GQ - Equatorial Guinea", "ER - Eritrea", "EE - Estonia", "ET - Ethiopia", "FK - Falkland Islands (Islas Malvinas)", "FO - Faroe Islands", "FJ - Fiji", "FI - Finland", "FR - France", "GF - French Guiana", "PF - French Polynesia", "TF - French Southern and Antarctic Lands", "GA - Gabon", "GM - Gambia, The", "GE - Georgia", "DE - Germany", "GH - Ghana", "GI - Gibraltar", "GR - Greece", "GL - Greenland", "GD - Grenada", "GP - Guadeloupe", "GU - Guam", "GT - Guatemala", "GN - Guinea", "GW - Guinea-Bissau", "GY - Guyana", "HT - Haiti", "HM - Heard Island and McDonald Islands", "VA - Holy See (Vatican City)", "HN - Honduras", "HK - Hong Kong", "UM - Howland Island", "HU - Hungary", "IS - Iceland",
        "IN - India", "ID - Indonesia", "IR - Iran", "IQ - Iraq", "IE - Ireland", "IM - Isle of Man", "IL - Israel", "IT - Italy", "JM - Jamaica", "SJ - Jan Mayen", "JP - Japan", "UM - Jarvis Island", "JE - Jersey", "UM - Johnston Atoll", "JO - Jordan", "KZ - Kazakhstan", "KE - Kenya", "UM - Kingman Reef", "KI - Kiribati", "KP - Korea, North", "KR - Korea, South", "KV - Kosovo", "KW - Kuwait", "KG - Kyrgyzstan",
        "LA - Laos", "LV - Latvia", "LB - Lebanon", "LS - Lesotho", "LR - Liberia", "LY - Libyan Arab", "LI - Liechtenstein", "LT - Lithuania", "LU - Luxembourg",
        "MO - Macau", "MG - Madagascar", "MW - Malawi", "MY - Malaysia", "MV - Maldives", "ML - Mali", "MT - Malta", "MH - Marshall Islands", "MQ - Martinique", "MR - Mauritania", "MU - Mauritius", "YT - Mayotte", "MX - Mexico", "FM - Micronesia, Federated States of", "UM - Midway Islands", "MD - Moldova, Republic of", "MC - Monaco", "MN - Mongolia",
        "ME - Montenegro", "MS - Montserrat", "MA - Morocco", "MZ - Mozambique", "MM - Myanmar", "NA - Namibia", "NR - Nauru", "NP - Nepal", "NL - Netherlands",
        "AN - Netherlands Antilles", "NC - New Caledonia", "NZ - New Zealand", "NI - Nicaragua", "NE - Niger", "NG - Nigeria", "NU - Niue", "NF - Norfolk Island", "MP - Northern Mariana Islands", "NO - Norway", "OM - Oman", "PK - Pakistan", "PW - Palau", "UM - Palmyra Atoll", "PA - Panama", "PG - Papua New Guinea", "PY - Paraguay", "PE - Peru", "PH - Philippines", "PN - Pitcairn Islands", "PL - Poland", "PT - Portugal",
        "PR - Puerto Rico", "QA - Qatar", "RE - Reunion", "RO - Romania", "RU - Russia", "RW - Rwanda", "SH - Saint Helena", "KN - Saint Kitts and Nevis", "LC - Saint Lucia", "MF - Saint Martin", "PM - Saint Pierre and Miquelon", "VC - Saint Vincent and the Grenadines", "WS - Samoa", "SM - San Marino", "ST - Sao Tome and Principe", "SA - Saudi Arabia", "SN - Senegal", "RS - Serbia", "CS - Serbia and Montenegro", "SC - Seychelles", "SL - Sierra Leone",
        "SG - Singapore", "SK - Slovakia", "SI - Slovenia", "SB - Solomon Islands", "SO - Somalia", "ZA - South Africa", "GS - South Georgia and the Islands", "ES - Spain", "LK - Sri Lanka", "SD - Sudan", "SR - Suriname", "SJ - Svalbard", "SZ - Swaziland", "SE - Sweden", "CH - Switzerland", "SY - Syrian Arab Republic", "TW - Taiwan", "TJ - Tajikistan", "TZ - Tanzania, United Republic of", "TH - Thailand", "MK - The Former Yugoslav Republic of Macedonia", "TG - Togo", "TK - Tokelau", "TO - Tonga", "TT - Trinidad and Tobago", "TN - Tunisia", "TR - Turkey", "TM - Turkmenistan", "TC - Turks and Caicos Islands", "TV - Tuvalu", "UG - Uganda", "UA - Ukraine", "AE - United Arab Emirates", "GB - United Kingdom", "US - United States", "UY - Uruguay", "UZ - Uzbekistan", "VU - Vanuatu", "VE - Venezuela", "VN - Vietnam", "VI - Virgin Islands (US)", "UM - Wake Island", "WF - Wallis and Futuna", "EH - Western Sahara", "YE - Yemen", "ZM - Zambia", "ZW - Zimbabwe"
    };


    /// <summary>
    /// Must be assigned in the inspector, because Start uses it straight away to add the options.
    /// </summary>
    public Dropdown dropdown;
    public Text selectedCountry;
    
    // Called when the value of the select (dropdown) changes,
    // get the index of the currentle selected option and assign it to the selectedCountry variable
    public void Dropdown_IndexChanged(int index) {
        // The index comes from the dropdown's value. Picking the prompt writes "-- Select a
        // country --" back into the text. If the dropdown held extra options beforehand, a higher
        // index goes past the end of the list and throws ArgumentOutOfRangeException.
        selectedCountry.text = countries[index];
    }

    /// <summary>
    /// Runs once per scene load. Calling CountryList a second time would append the whole list
    /// again and double every option.
    /// </summary>
    void Start() {
        CountryList();
    }

    // Add items to the list
     void CountryList() {
        // Appends each string as an option's text, in list order, which keeps the dropdown indices
        // matched to the countries list.
        dropdown.AddOptions(countries);
    }
    
}
