/*
 * Edits a custom weapon through three pages of sliders, toggles and dropdowns, and turns it into a
 * text code and back. UpdateWeapon copies the controls into the matching fields. ExportWeapon
 * writes those fields into a code of 53 values, each followed by "|". ImportWeapon reads such a
 * code back onto the controls, not onto the fields. Because the fields change only through
 * UpdateWeapon, it has to run after an import and before an export for the code to match what the
 * controls show. NextPage, PreviousPage and CheckButtons keep the page counter, its text, the
 * arrow buttons and the visible page in step.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CustomWeaponCreation : MonoBehaviour
{
    [Header("Information (Read Only)")]
    public int page = 1; //What page the weapon creator is on, use NextPage() and PreviousPage() to iterate.
    public GameObject nextPageButton, previousPageButton; //Get UI buttons
    public TextMeshProUGUI pageNumberObject; //Get UI page number text
    public GameObject page1, page2, page3; //Get pages
    /// <summary>
    /// Holds the TMP_InputField that ExportWeapon writes the code into, and that ImportWeapon reads
    /// from when it is given no code.
    /// </summary>
    public GameObject weaponCodeBox;
    [Header("Variables")]
    //Variables stored in the game (Page 1)
    public float damage = 10;
    /// <summary>
    /// The objects named with "Input" carry the Slider, Toggle or TMP_Dropdown that UpdateWeapon
    /// reads into the field beside them and that ImportWeapon writes to.
    /// </summary>
    public GameObject damageInput;
    public float damageRange = 0;
    public GameObject damageRangeInput;
    public float speed = 100;
    public GameObject speedInput; 
    public float explosionSize = 1;
    public GameObject explosionSizeInput;
    public float explosionSizeVariance = 0;
    public GameObject explosionSizeVarianceInput;
    public float explosionPower = 1;
    public GameObject explosionPowerInput;
    public float recoil = 2;
    public GameObject recoilInput;
    public float volleys = 1;
    public GameObject volleysInput;
    public float volleyDelay = 0;
    public GameObject volleyDelayInput;
    public float projectiles = 1;
    public GameObject projectilesInput;
    public float spread = 0;
    public GameObject spreadInput;
    //Variables stored in the game (Page 2)
    public bool onHitInstantiate = false;
    public GameObject onHitInstantiateInput;
    public bool onExplodeInstantiate = false;
    public GameObject onExplodeInstantiateInput;
    /// <summary>
    /// Stores the dropdown's selected index as a float. It is written at position 14 of the code.
    /// </summary>
    public float instantiateObject = 0;
    public GameObject instantiateObjectInput;
    public bool onHitSplit = false;
    public GameObject onHitSplitInput;
    public bool onExplodeSplit = false;
    public GameObject onExplodeSplitInput;
    public float splitNumber = 0;
    public float splitObject = 0;
    public bool onHitBounce = false;
    public GameObject onHitBounceInput;
    public bool explodeOnBounce = false;
    public GameObject explodeOnBounceInput;
    public float bounceNumber = 0;
    public GameObject bounceNumberInput;
    public float bounceDamageBoost = 0;
    public GameObject bounceDamageBoostInput;
    public bool onApex = false;
    public GameObject onApexInput;
    public bool onApexStop = false;
    public GameObject onApexStopInput;
    public bool onApexExplode = false;
    public GameObject onApexExplodeInput;
    public bool onApexShoot = false;
    public GameObject onApexShootInput;
    public bool onApexSplit = false;
    public GameObject onApexSplitInput;
    //Variables stored in the game (Page 3)
    public bool guided = false;
    public GameObject guidedInput;
    public bool tracking = false;
    public GameObject trackingInput;
    public float trackingRange = 0;
    public GameObject trackingRangeInput;
    public float gravityMod = 1;
    public GameObject gravityModInput;
    public float acceleration = 0;
    public GameObject accelerationInput;
    public bool ignoresGround = false;
    public GameObject ignoresGroundInput;
    public bool ignoresArmor = false;
    public GameObject ignoresArmorInput;
    public bool proximityExplode = false;
    public GameObject proximityExplodeInput;
    public float teleportDistance = 0;
    public GameObject teleportDistanceInput;
    public float teleportMin = 0;
    public GameObject teleportMinYInput;
    public float teleportMax = 0;
    public GameObject teleportMaxYInput;
    public float nearbyDistance = 0;
    public GameObject nearbyDistanceInput;
    public float nearbyLimit = 0;
    public GameObject nearbyLimitInput;
    public bool inflictDebuff;
    public GameObject debuffInput;
    /// <summary>
    /// Stores the debuff dropdown's selected index as a float. It is written at position 39 of the
    /// code.
    /// </summary>
    public float debuff; 
    public float debuffStrength = 0;
    public GameObject debuffStrengthInput;
    public float debuffDuration = 0;
    public GameObject debuffDurationInput;
    public bool damageOverTime = false;
    public GameObject DOTHitsInput;
    public float DOTHits = 0;
    public GameObject DOTDamageInput;
    public float DOTDamage = 0;
    public GameObject DOTDelayInput;
    public float DOTDelay = 0;
    public bool teleportSelfToHit = false;
    public GameObject teleportSelfToHitInput;
    public bool hitWithoutY = false;
    public GameObject hitWithoutYInput;
    public float hitWithoutYSpeed = 0;
    public GameObject hitWithoutYSpeedInput;
    public bool hitStick = false;
    public GameObject hitStickInput;
    public bool hitStickTonk;
    public GameObject hitStickTonkInput;
    public float lifeTime = 0;
    public GameObject lifeTimeInput;
    public bool startLifeTimeOnHit = false;
    public GameObject startLifeTimeOnHitInput;
    public bool startLifeTimeOnStick = false;
    public GameObject startLifeTimeOnStickInput;
    public bool explodeOnExpire = false;
    public GameObject explodeOnExpireInput;

    /// <summary>
    /// Holds the number ImportWeapon parsed most recently. As a field, it keeps its value between
    /// calls.
    /// </summary>
    private float convertedVar;
    /// <summary>
    /// Holds the bool ImportWeapon parsed most recently. It carries over between values and between
    /// calls, so a toggle position whose text is neither "True" nor "False" takes whatever bool was
    /// parsed before it.
    /// </summary>
    private bool boolVar;
    private string currentVar = "";

    //Updates all the values from slider positions and toggles
    public void UpdateWeapon()
    {
        // If the minimum slider is above the maximum, the minimum is lowered to match, e.g. min 8
        // and max 5 both end up at 5. After this call teleportMin is never greater than
        // teleportMax.
        if (teleportMinYInput.GetComponent<Slider>().value > teleportMaxYInput.GetComponent<Slider>().value)
        {
            teleportMinYInput.GetComponent<Slider>().value = teleportMaxYInput.GetComponent<Slider>().value;
        }

        // Keeps the two bounce toggles from both being on. explodeOnBounce is checked first, so it
        // wins when both are on. These corrections run before the reads below, so the fields
        // receive the corrected states.
        if (explodeOnBounceInput.GetComponent<Toggle>().isOn == true)
        {
            onHitBounceInput.GetComponent<Toggle>().isOn = false;
        } else if (onHitBounceInput.GetComponent<Toggle>().isOn == true)
        {
            explodeOnBounceInput.GetComponent<Toggle>().isOn = false;
        }

        // Applies the same rule to the two stick toggles, with hitStickTonk winning over hitStick.
        if (hitStickTonkInput.GetComponent<Toggle>().isOn == true)
        {
            hitStickInput.GetComponent<Toggle>().isOn = false;
        } else if (hitStickInput.GetComponent<Toggle>().isOn == true)
        {
            hitStickTonkInput.GetComponent<Toggle>().isOn = false;
        }

        //Page 1
        damage = damageInput.GetComponent<Slider>().value;
        damageRange = damageRangeInput.GetComponent<Slider>().value;
        speed = speedInput.GetComponent<Slider>().value;
        explosionSize = explosionSizeInput.GetComponent<Slider>().value;
        explosionSizeVariance = explosionSizeVarianceInput.GetComponent<Slider>().value;
        explosionPower = explosionPowerInput.GetComponent<Slider>().value;
        recoil = recoilInput.GetComponent<Slider>().value;
        volleys = volleysInput.GetComponent<Slider>().value;
        volleyDelay = volleyDelayInput.GetComponent<Slider>().value;
        projectiles = projectilesInput.GetComponent<Slider>().value;
        spread = spreadInput.GetComponent<Slider>().value;

        //Page 2
        onHitInstantiate = onHitInstantiateInput.GetComponent<Toggle>().isOn;
        onExplodeInstantiate = onExplodeInstantiateInput.GetComponent<Toggle>().isOn;
        // A dropdown reports its selected index. Storing it as a float makes it export as a plain
        // number, e.g. index 2 becomes "2".
        instantiateObject = instantiateObjectInput.GetComponent<TMP_Dropdown>().value;

        onHitSplit = onHitSplitInput.GetComponent<Toggle>().isOn;
        onExplodeSplit = onExplodeSplitInput.GetComponent<Toggle>().isOn;

        onHitBounce = onHitBounceInput.GetComponent<Toggle>().isOn;
        explodeOnBounce = explodeOnBounceInput.GetComponent<Toggle>().isOn;
        bounceNumber = bounceNumberInput.GetComponent<Slider>().value;
        bounceDamageBoost = bounceDamageBoostInput.GetComponent<Slider>().value;

        onApex = onApexInput.GetComponent<Toggle>().isOn;
        onApexStop = onApexStopInput.GetComponent<Toggle>().isOn;
        onApexExplode = onApexExplodeInput.GetComponent<Toggle>().isOn;
        onApexShoot = onApexShootInput.GetComponent<Toggle>().isOn;
        onApexSplit = onApexSplitInput.GetComponent<Toggle>().isOn;

        //Page 3
        guided = guidedInput.GetComponent<Toggle>().isOn;
        tracking = trackingInput.GetComponent<Toggle>().isOn;
        trackingRange = trackingRangeInput.GetComponent<Slider>().value;
        gravityMod = gravityModInput.GetComponent<Slider>().value;
        acceleration = accelerationInput.GetComponent<Slider>().value;

        ignoresGround = ignoresGroundInput.GetComponent<Toggle>().isOn;
        ignoresArmor = ignoresArmorInput.GetComponent<Toggle>().isOn;
        proximityExplode = proximityExplodeInput.GetComponent<Toggle>().isOn;

        teleportDistance = teleportDistanceInput.GetComponent<Slider>().value;
        teleportMin = teleportMinYInput.GetComponent<Slider>().value;
        teleportMax = teleportMaxYInput.GetComponent<Slider>().value;

        nearbyDistance = nearbyDistanceInput.GetComponent<Slider>().value;
        nearbyLimit = nearbyLimitInput.GetComponent<Slider>().value;

        debuff = debuffInput.GetComponent<TMP_Dropdown>().value;
        debuffStrength = debuffStrengthInput.GetComponent<Slider>().value;
        debuffDuration = debuffDurationInput.GetComponent<Slider>().value;

        DOTHits = DOTHitsInput.GetComponent<Slider>().value;
        DOTDamage = DOTDamageInput.GetComponent<Slider>().value;
        DOTDelay = DOTDelayInput.GetComponent<Slider>().value;

        teleportSelfToHit = teleportSelfToHitInput.GetComponent<Toggle>().isOn;
        hitWithoutY = hitWithoutYInput.GetComponent<Toggle>().isOn;
        hitWithoutYSpeed = hitWithoutYSpeedInput.GetComponent<Slider>().value;

        hitStick = hitStickInput.GetComponent<Toggle>().isOn;
        hitStickTonk = hitStickTonkInput.GetComponent<Toggle>().isOn;

        lifeTime = lifeTimeInput.GetComponent<Slider>().value;
        startLifeTimeOnHit = startLifeTimeOnHitInput.GetComponent<Toggle>().isOn;
        startLifeTimeOnStick = startLifeTimeOnStickInput.GetComponent<Toggle>().isOn;
        explodeOnExpire = explodeOnExpireInput.GetComponent<Toggle>().isOn;
    }

    //Exports all current settings into a weapon code
    public void ExportWeapon()
    {
        Debug.Log("Attempting to export weapon...");

        // The invariant culture writes floats with a period as the decimal point and writes bools
        // as "True" or "False". Every value, including the last, is followed by "|", and
        // ImportWeapon needs that trailing separator to apply the final value. The order here
        // fixes the positions ImportWeapon reads: damage 10, damageRange 0 and speed 100 start the
        // code as "10|0|100|". Adding or moving a value therefore means changing both methods.
        string weaponCode = System.FormattableString.Invariant($"{damage}|{damageRange}|{speed}|{explosionSize}|{explosionSizeVariance}|{explosionPower}|{recoil}|{volleys}|{volleyDelay}|{projectiles}|{spread}|{onHitInstantiate}|{onExplodeInstantiate}|{instantiateObject}|{onHitSplit}|{onExplodeSplit}|{onHitBounce}|{explodeOnBounce}|{bounceNumber}|{bounceDamageBoost}|{onApex}|{onApexStop}|{onApexExplode}|{onApexShoot}|{onApexSplit}|{guided}|{tracking}|{trackingRange}|{gravityMod}|{acceleration}|{ignoresGround}|{ignoresArmor}|{proximityExplode}|{teleportDistance}|{teleportMin}|{teleportMax}|{nearbyDistance}|{nearbyLimit}|{debuff}|{debuffStrength}|{debuffDuration}|{DOTHits}|{DOTDamage}|{DOTDelay}|{teleportSelfToHit}|{hitWithoutY}|{hitWithoutYSpeed}|{hitStick}|{hitStickTonk}|{lifeTime}|{startLifeTimeOnHit}|{startLifeTimeOnStick}|{explodeOnExpire}|");
        Debug.Log("Weapon Code: " + weaponCode);
        // Puts the code in the shared box, where the player can copy it or ImportWeapon can read
        // it back.
        weaponCodeBox.GetComponent<TMP_InputField>().text = weaponCode;
    }

    //Imports a weapon code and applys the settings to the inputs.
    public void ImportWeapon(string code)
    {
        // A null or empty argument makes the method use the text in the code box instead, so a UI
        // button can call it with an empty string.
        if (string.IsNullOrEmpty(code))
        {
            code = weaponCodeBox.GetComponent<TMP_InputField>().text;
        } else
        {
            Debug.Log("ImportWeapon(code) string 'code' already exists, using that:\n" + code);
        }

        Debug.Log("Attempting to import weapon " + code + "...");

        // part is the 1-based position of the value being collected. It starts at 1 and rises by
        // one at each separator, matching the order in ExportWeapon.
        int part = 1;
        // Collects the characters of the current value. This local hides the field of the same
        // name, so the field keeps its value.
        string currentVar = "";

        // A value is applied only when its "|" is reached. Text after the last separator is
        // ignored, and an empty code applies nothing.
        foreach (char c in code)
        {
            string stringChar = c.ToString();

            // An empty value between two separators fails to parse, so it goes to the catch block
            // in the same way a bool does.
            if (stringChar == "|")
            {
                //If the current variable is able to be converted into a number, convert it and apply it.
                try
                {
                    // Parsing a bool such as "True" throws, so every toggle value reaches the
                    // catch block by exception. Codes are written and read in the invariant
                    // culture, so a code reads back the same on any machine.
                    convertedVar = float.Parse(currentVar, CultureInfo.InvariantCulture);
                    // Maps each numeric position to its control. Setting Slider.value clamps to
                    // the slider's range, so an imported number outside that range is stored at
                    // the nearer limit.
                    if (part == 1)
                    {
                        damageInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 2)
                    {
                        damageRangeInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 3)
                    {
                        speedInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 4)
                    {
                        explosionSizeInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 5)
                    {
                        explosionSizeVarianceInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 6)
                    {
                        explosionPowerInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 7)
                    {
                        recoilInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 8)
                    {
                        volleysInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 9)
                    {
                        volleyDelayInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 10)
                    {
                        projectilesInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 11)
                    {
                        spreadInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 14)
                    {
                        // The cast drops the fraction, e.g. 2.7 selects index 2.
                        instantiateObjectInput.GetComponent<TMP_Dropdown>().value = (int)convertedVar;
                    } else if (part == 19)
                    {
                        bounceNumberInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 20)
                    {
                        bounceDamageBoostInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 28)
                    {
                        trackingRangeInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 29)
                    {
                        gravityModInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 30)
                    {
                        accelerationInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 34)
                    {
                        teleportDistanceInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 35)
                    {
                        teleportMinYInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 36)
                    {
                        teleportMaxYInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 37)
                    {
                        nearbyDistanceInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 38)
                    {
                        nearbyLimitInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 39)
                    {
                        debuffInput.GetComponent<TMP_Dropdown>().value = (int)convertedVar;
                    } else if (part == 40)
                    {
                        debuffStrengthInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 41)
                    {
                        debuffDurationInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 42)
                    {
                        DOTHitsInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 43)
                    {
                        DOTDamageInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 44)
                    {
                        DOTDelayInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 47)
                    {
                        hitWithoutYSpeedInput.GetComponent<Slider>().value = convertedVar;
                    } else if (part == 50)
                    {
                        lifeTimeInput.GetComponent<Slider>().value = convertedVar;
                    } else
                    {
                        // A number at a bool position, such as "1" at position 12, ends up here.
                        // It is only logged, and the loop carries on with the next value.
                        Debug.LogError("Unable to apply variable " + part + " to an integer value (" + convertedVar + ")");
                    }
                }
                catch
                {
                    // Text other than "True" or "False" leaves boolVar unchanged, so the toggle at
                    // this position receives the earlier bool, which may be left over from a
                    // previous import.
                    if (currentVar == "True" || currentVar == "False")
                    {
                        boolVar = bool.Parse(currentVar);
                    }
                    // The toggle positions are 12, 13, 15 to 18, 21 to 27, 31 to 33, 45, 46, 48,
                    // 49 and 51 to 53. The gaps are the numeric positions handled in the try
                    // block.
                    if (part == 12)
                    {
                        onHitInstantiateInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 13)
                    {
                        onExplodeInstantiateInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 15)
                    {
                        onHitSplitInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 16)
                    {
                        onExplodeSplitInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 17)
                    {
                        onHitBounceInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 18)
                    {
                        explodeOnBounceInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 21)
                    {
                        onApexInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 22)
                    {
                        onApexStopInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 23)
                    {
                        onApexExplodeInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 24)
                    {
                        onApexShootInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 25)
                    {
                        onApexSplitInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 26)
                    {
                        guidedInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 27)
                    {
                        trackingInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 31)
                    {
                        ignoresGroundInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 32)
                    {
                        ignoresArmorInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 33)
                    {
                        proximityExplodeInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 45)
                    {
                        teleportSelfToHitInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 46)
                    {
                        hitWithoutYInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 48)
                    {
                        hitStickInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 49)
                    {
                        hitStickTonkInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 51)
                    {
                        startLifeTimeOnHitInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 52)
                    {
                        startLifeTimeOnStickInput.GetComponent<Toggle>().isOn = boolVar;
                    } else if (part == 53)
                    {
                        explodeOnExpireInput.GetComponent<Toggle>().isOn = boolVar;
                    } else
                    {
                        // A numeric position whose text fails to parse, such as "abc" for damage,
                        // is logged here and its control is left unchanged.
                        Debug.LogError("Unable to apply variable " + part + " to a non integer value (" + currentVar + ")");
                    }
                }

                // The position advances and the buffer clears after every separator, even when a
                // value was rejected, so one bad value does not shift the values after it.
                part = part + 1;
                currentVar = "";
            }
            else
            {
                currentVar = currentVar + stringChar;
            }
        }
    }

    //UI related code for toggling pages that are active

    public void NextPage()
    {
        // Stops at page 3. The text, e.g. "2 / 3", is rewritten only when the page actually
        // changes.
        if (page < 3)
        {
            page += 1;
            pageNumberObject.text = page + " / 3";
        };
        // Runs even at the last page, so the buttons and the visible page are refreshed on every
        // press.
        CheckButtons();
    }

    public void PreviousPage()
    {
        // Stops at page 1. The text is updated only when the page changes, the same as in
        // NextPage.
        if (page > 1)
        {
            page -= 1;
            pageNumberObject.text = page + " / 3";
        }
        CheckButtons();
    }

    /// <summary>
    /// Turns off the arrow that would move outside pages 1 to 3 and shows only the page object that
    /// matches page. A value outside 1 to 3 leaves the page objects as they were.
    /// </summary>
    void CheckButtons()
    {
        if (page == 1)
        {
            previousPageButton.GetComponent<Button>().interactable = false;
        } else
        {
            previousPageButton.GetComponent<Button>().interactable = true;
        }

        if (page == 3)
        {
            nextPageButton.GetComponent<Button>().interactable = false;
        } else
        {
            nextPageButton.GetComponent<Button>().interactable = true;
        }

        if (page == 1)
        {
            page1.SetActive(true);
            page2.SetActive(false);
            page3.SetActive(false);
        } else if (page == 2)
        {
            page1.SetActive(false);
            page2.SetActive(true);
            page3.SetActive(false);
        } else if (page == 3)
        {
            page1.SetActive(false);
            page2.SetActive(false);
            page3.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the first page and turns off the previous arrow. The next arrow keeps its scene state
    /// until CheckButtons runs.
    /// </summary>
    void Start()
    {
        pageNumberObject.text = page + " / 3";
        page1.SetActive(true);
        page2.SetActive(false);
        page3.SetActive(false);
        previousPageButton.GetComponent<Button>().interactable = false;
    }
}
