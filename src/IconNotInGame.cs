/*
 * Converts diamonds to gold in four fixed packs, chosen by object name: 10 for 1000, 50 for 5000,
 * 100 for 10000 and 500 for 50000, which is 100 gold per diamond in each case. A click with enough
 * diamonds takes them, adds the gold and calls SaveDiamon. Otherwise it closes open menus and
 * opens the diamond screen.
 */
using System;
using UnityEngine;

public class IconNotInGame : MonoBehaviour
{
    int _id;

    // Use this for initialization
    void Start()
    {

        // An unmatched name leaves _id at 0, so clicks on that object do nothing.
        if (gameObject.name.CompareTo("CashToCoin1") == 0)
        {
            _id = 1;
        }
        if (gameObject.name.CompareTo("CashToCoin2") == 0)
        {
            _id = 2;
        }
        if (gameObject.name.CompareTo("CashToCoin3") == 0)
        {
            _id = 3;
        }
        if (gameObject.name.CompareTo("CashToCoin4") == 0)
        {
            _id = 4;
        }



    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseUp()
    {
        if (_id == 1)
        {
            // Having exactly the price is enough: 10 diamonds leave 0 and add 1000 gold.
            if (PlayGame._Diamon.Get() >= 10)
            {
                PlayGame._Diamon.Add(-10);
                PlayGame._Gold.Add(1000);
                SaveGame.current.SaveDiamon();
            }
            else
            {
                // Open menus are closed before the diamond screen is shown.
                PlayGame.DisableAllMenu();
                PlayGame.ShowDiamon();
            }
        }
        if (_id == 2)
        {
            if (PlayGame._Diamon.Get() >= 50)
            {
                PlayGame._Diamon.Add(-50);
                PlayGame._Gold.Add(5000);
                SaveGame.current.SaveDiamon();
            }
            else
            {
                PlayGame.DisableAllMenu();
                PlayGame.ShowDiamon();
            }
        }
        if (_id == 3)
        {
            if (PlayGame._Diamon.Get() >= 100)
            {
                PlayGame._Diamon.Add(-100);
                PlayGame._Gold.Add(10000);
                SaveGame.current.SaveDiamon();
            }
            else
            {
                PlayGame.DisableAllMenu();
                PlayGame.ShowDiamon();
            }
        }
        if (_id == 4)
        {
            if (PlayGame._Diamon.Get() >= 500)
            {
                PlayGame._Diamon.Add(-500);
                PlayGame._Gold.Add(50000);
                SaveGame.current.SaveDiamon();
            }
            else
            {
                PlayGame.DisableAllMenu();
                PlayGame.ShowDiamon();
            }
        }

    }
}
