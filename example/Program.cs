using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// The start: does the engine's part for the game's scripts. It builds the objects that a scene would
// hold and runs frames through the engine stand-in in stubs/.
public static class Program
{
    public const float FrameLength = 0.1f;
    const string Usage = "usage:\n"
        + "  weapon ACTION...                        the weapon creator screen; ACTION is FIELD=VALUE\n"
        + "                                          (an input or weaponCodeBox), update, export, import,\n"
        + "                                          next or previous\n"
        + "  ai DIFFICULTY SECONDS X,Y,Z [X,Y,Z...]  an AI tank at the origin against a player tank at\n"
        + "                                          each position, run for SECONDS";

    public static int Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "weapon")
        {
            return Weapon(args.Skip(1));
        } else if (args.Length > 3 && args[0] == "ai")
        {
            return Ai(args);
        }
        return Fail();
    }

    static int Fail()
    {
        Console.Error.WriteLine(Usage);
        return 1;
    }

    // Builds the weapon creator screen as its scene would hold it, then runs its first frame.
    public static CustomWeaponCreation BuildWeaponCreator()
    {
        Frames.NewScene();
        CustomWeaponCreation creator = new GameObject("Weapon Creator").AddComponent<CustomWeaponCreation>();
        foreach (FieldInfo field in typeof(CustomWeaponCreation).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            GameObject item = new GameObject(field.Name);
            field.SetValue(creator, item);
            if (field.Name.EndsWith("Input"))
            {
                // Each input holds its value field's default; the teleport inputs are named
                // teleportMinY and teleportMaxY, their values teleportMin and teleportMax.
                string valueName = field.Name.Substring(0, field.Name.Length - "Input".Length);
                FieldInfo valueField = typeof(CustomWeaponCreation).GetField(valueName) ?? typeof(CustomWeaponCreation).GetField(valueName.TrimEnd('Y'));
                object value = valueField.GetValue(creator);
                if (value is bool isOn)
                {
                    item.AddComponent<Toggle>().isOn = isOn;
                } else if (field.Name == "instantiateObjectInput" || field.Name == "debuffInput")
                {
                    item.AddComponent<TMP_Dropdown>().value = (int)(float)value;
                } else
                {
                    item.AddComponent<Slider>().value = (float)value;
                }
            } else if (field.Name == "nextPageButton" || field.Name == "previousPageButton")
            {
                item.AddComponent<Button>();
            } else if (field.Name == "weaponCodeBox")
            {
                item.AddComponent<TMP_InputField>();
            }
        }
        creator.pageNumberObject = new GameObject("pageNumberObject").AddComponent<TextMeshProUGUI>();
        Frames.Run(FrameLength);
        return creator;
    }

    static int Weapon(IEnumerable<string> actions)
    {
        CustomWeaponCreation creator = BuildWeaponCreator();
        List<Action> steps = new List<Action>();
        foreach (string action in actions)
        {
            Action step = WeaponAction(creator, action);
            if (step == null)
            {
                return Fail();
            }
            steps.Add(step);
        }
        steps.ForEach(step => step());

        Console.WriteLine("page text: " + creator.pageNumberObject.text);
        Console.WriteLine("page shown: " + string.Join(", ", new[] { creator.page1, creator.page2, creator.page3 }.Where(page => page.activeSelf).Select(page => page.name)));
        Console.WriteLine("previous button: " + (creator.previousPageButton.GetComponent<Button>().interactable ? "on" : "off"));
        Console.WriteLine("next button: " + (creator.nextPageButton.GetComponent<Button>().interactable ? "on" : "off"));
        Console.WriteLine("code box: " + creator.weaponCodeBox.GetComponent<TMP_InputField>().text);
        return 0;
    }

    // The step that an action stands for, or null when the action is not usable.
    static Action WeaponAction(CustomWeaponCreation creator, string action)
    {
        switch (action)
        {
            case "update":
                return creator.UpdateWeapon;
            case "export":
                return creator.ExportWeapon;
            case "import":
                return () => creator.ImportWeapon("");
            case "next":
                return () => Click(creator.nextPageButton, creator.NextPage);
            case "previous":
                return () => Click(creator.previousPageButton, creator.PreviousPage);
        }
        string[] pair = action.Split('=', 2);
        GameObject input = pair.Length == 2 ? typeof(CustomWeaponCreation).GetField(pair[0])?.GetValue(creator) as GameObject : null;
        if (input == null)
        {
            return null;
        }
        string text = pair[1];
        if (input.GetComponent<Slider>() is Slider slider && float.TryParse(text, out float number))
        {
            return () => slider.value = number;
        } else if (input.GetComponent<Toggle>() is Toggle toggle && bool.TryParse(text, out bool isOn))
        {
            return () => toggle.isOn = isOn;
        } else if (input.GetComponent<TMP_Dropdown>() is TMP_Dropdown dropdown && int.TryParse(text, out int index))
        {
            return () => dropdown.value = index;
        } else if (input.GetComponent<TMP_InputField>() is TMP_InputField box)
        {
            return () => box.text = text;
        }
        return null;
    }

    // A click does nothing while the button is not interactable.
    static void Click(GameObject button, Action onClick)
    {
        if (button.GetComponent<Button>().interactable)
        {
            onClick();
        }
    }

    // Builds an AI tank at the origin, then a player tank at each position, in that order.
    public static AIHandler BuildBattle(int difficulty, params Vector3[] players)
    {
        Frames.NewScene();
        // A new scene holds no tanks yet; each adds itself at its Start.
        GameControl.tankList.Clear();
        GameObject tank = new GameObject("AI tank");
        tank.AddComponent<Initialization>().barrelObject = new GameObject("AI barrel");
        tank.AddComponent<Shooting>();
        AIHandler ai = tank.AddComponent<AIHandler>();
        ai.difficulty = difficulty;
        ai.targetRotation = new GameObject("AI targetRotation");
        for (int i = 0; i < players.Length; i++)
        {
            GameObject player = new GameObject("player tank " + (i + 1));
            player.transform.position = players[i];
            Initialization state = player.AddComponent<Initialization>();
            state.isPlayer = true;
            state.isFriendly = true;
        }
        return ai;
    }

    // Runs frames for the given seconds and prints each change of the AI's state or target, and
    // the time before each shot that Shooting logs.
    public static void RunBattle(AIHandler ai, float seconds)
    {
        int frames = (int)Math.Round(seconds / FrameLength);
        for (int frame = 0; frame < frames; frame++)
        {
            string time = (frame * FrameLength).ToString("0.0") + " s: ";
            AIHandler.AIState state = ai.currentState;
            GameObject target = ai.targetTank;
            if (ai.GetComponent<Shooting>().fireNow)
            {
                Console.Write(time);
            }
            Frames.Run(FrameLength);
            if (ai.currentState != state || ai.targetTank != target)
            {
                Console.WriteLine(time + State(ai));
            }
        }
    }

    static int Ai(string[] args)
    {
        int difficulty;
        float seconds;
        Vector3[] players;
        try
        {
            difficulty = int.Parse(args[1]);
            seconds = float.Parse(args[2]);
            players = args.Skip(3).Select(ParseVector).ToArray();
        }
        catch (FormatException)
        {
            return Fail();
        }
        AIHandler ai = BuildBattle(difficulty, players);
        RunBattle(ai, seconds);

        Initialization tank = ai.GetComponent<Initialization>();
        Console.WriteLine("state " + State(ai));
        Console.WriteLine("range " + ai.range + ", reloadSpeed " + ai.reloadSpeed + ", power " + ai.power + ", damageMod " + ai.damageMod);
        Console.WriteLine("health " + tank.healthCurrent + " / " + tank.healthMax + ", armor " + tank.armor + ", armorBlock " + tank.armorBlock);
        Console.WriteLine("barrel " + Format(tank.barrelObject.transform.eulerAngles) + ", targetRotation " + Format(ai.targetRotation.transform.eulerAngles));
        return 0;
    }

    static string State(AIHandler ai)
    {
        return ai.currentState + ", target " + (ai.targetTank == null ? "none" : ai.targetTank.name);
    }

    static Vector3 ParseVector(string text)
    {
        float[] parts = text.Split(',').Select(float.Parse).ToArray();
        if (parts.Length != 3)
        {
            throw new FormatException();
        }
        return new Vector3(parts[0], parts[1], parts[2]);
    }

    static string Format(Vector3 angles)
    {
        return "(" + angles.x.ToString("0.0") + ", " + angles.y.ToString("0.0") + ", " + angles.z.ToString("0.0") + ")";
    }
}
