/*
 * Records one of three purchase choices on GameController's IAP panel, sets its amount prompt and
 * opens the confirmation panel.
 */
using UnityEngine;
using Managers;

public class BouderIAP : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void BtnBuy(int choice)
    {
        // Choices 0, 1 and 2 show 150, 750 and 1500; any other value leaves typesBuy and the
        // prompt unchanged but still opens the panel.
        switch(choice)
        {
            case 0:
                GameController.gameCtrl.iapPanel.typesBuy = choice;
                GameController.gameCtrl.iapPanel.txtTileBuy.text = "Do you want to use " + 150 + "?";
                break;
            case 1:
                GameController.gameCtrl.iapPanel.typesBuy = choice;
                GameController.gameCtrl.iapPanel.txtTileBuy.text = "Do you want to use " + 750 + "?";
                break;
            case 2:
                GameController.gameCtrl.iapPanel.typesBuy = choice;
                GameController.gameCtrl.iapPanel.txtTileBuy.text = "Do you want to use " + 1500 + "?";
                break;
        }
        GameController.gameCtrl.iapPanel.confirmPanel.SetActive(true);
    }
}
