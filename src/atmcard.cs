/*
 * Plays out a scripted cash-machine withdrawal: card insertion, a four-key PIN, a menu, then
 * either a typed amount that must equal a per-level figure or a fast-cash button, and finally card
 * ejection and note dispensing. Progress lives in flags and counters on the GameManager singleton
 * (atmcardenter, pincodeaccept, amountcompare, pincode, amountcount). The keypad handlers pincode,
 * clear and ok test these to decide which stage a press belongs to. Animations chain through
 * iTween callbacks: card in → belnetia1, later card out → final → end → ending → free, which hands
 * control back. Messages are hidden again by methods run through Invoke.
 */
using UnityEngine;
using System.Collections.Generic;
public class atmcard : MonoBehaviour
{
    /// <summary>
    /// card is the card shown outside the machine, which Start keeps pulsing. card1 is the copy
    /// that slides into and out of the slot, and mask is shown only while card1 is in use.
    /// </summary>
    public GameObject card;
    public GameObject mask;
    public GameObject card1;
    /// <summary>
    /// Brief error messages: invalid for a short PIN, invalid1 for a wrong amount and invalid2 for
    /// a wrong fast-cash button. They are hidden again by wait, wait1 and notj respectively.
    /// </summary>
    public GameObject invalid;
    public GameObject invalid1;
    /// <summary>
    /// Starts pulsing once four PIN keys are in, and is scaled back to 1 when the PIN is accepted.
    /// </summary>
    public GameObject okbtn;
    /// <summary>
    /// money slides down in end and paper slides down in ending; these are the last two animations
    /// before free.
    /// </summary>
    public GameObject paper;
    public GameObject money;
    /// <summary>
    /// Must carry both a ParticleSystem and an AudioSource, which end plays together.
    /// </summary>
    public GameObject part;
    /// <summary>
    /// Shown for two seconds when fast cash is chosen on a level that does not offer it.
    /// </summary>
    public GameObject usewith;
    public GameObject invalid2;
    /// <summary>
    /// Shown after a wrong fast-cash press on levels 5 and 11, together with the required amount in
    /// amounttext1.
    /// </summary>
    public GameObject teximag;
    /// <summary>
    /// Prompt screens switched by stage. Elements 0 and 3 are shown while the card is out and 1
    /// asks for the PIN. Element 4 follows PIN acceptance, 5 follows current, 6 is the fast-cash
    /// choice, 7 the amount entry and 8 follows a completed withdrawal. Element 2 must carry a
    /// BlinkEffect.
    /// </summary>
    public GameObject[] text;
    /// <summary>
    /// Four PIN markers. Star i is lit by the (i + 1)th key press, whatever digit was pressed.
    /// </summary>
    public GameObject[] stars;
    /// <summary>
    /// Note stacks lit by end; which ones appear depends on the path taken and on rntex or
    /// moneytag.
    /// </summary>
    public GameObject[] cash;
    /// <summary>
    /// Needs at least nine entries, because free toggles indices 0 to 8 to hand play back.
    /// </summary>
    public GameObject[] controls;
    public tk2dTextMesh showtext;
    public tk2dTextMesh amounttext;
    public tk2dTextMesh amounttext1;
    /// <summary>
    /// The amount the player must type. It is set per level by cashwithdraw (or fixamount) and
    /// compared as a string in ok.
    /// </summary>
    public int rntex;
    public int cleaamount;
    /// <summary>
    /// The fast-cash button chosen in fixamount, 1 to 4, later read by end.
    /// </summary>
    public int moneytag;
    /// <summary>
    /// Records which path reached end: 1 for fast cash (set in fastcash), 2 for a typed amount (set
    /// in cashwithdraw). Any other value dispenses no notes.
    /// </summary>
    public int cas;
    /// <summary>
    /// Digits typed in the amount stage, up to four, appended in key order. The 0 key arrives as 10
    /// and is appended as "0".
    /// </summary>
    string enteredAmount = string.Empty;
    void Start()
    {
        // Loops the card's scale between its starting size and 0.85 so it stands out until it is
        // inserted.
        iTween.ScaleTo(card, iTween.Hash("x", 0.85f, "y", 0.85f, "time", 1.5f, "isLocal", true,"loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
    }

    void Update()
    {
      

    }
    /// <summary>
    /// A card object tagged "atmcard" touching this collider starts the insert. card1 slides in and
    /// belnetia1 runs when it arrives.
    /// </summary>
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "atmcard")
        {
            Debug.Log("log");
            card.SetActive(false);
            // Parks the hidden card at a fixed world position; final later moves it to local y 0
            // when it reappears.
            card.transform.position = new Vector3(313.775f, -101.400f, -191.500f);
            card1.SetActive(true);
            mask.SetActive(true);
            text[3].SetActive(false);
            // The oncomplete handler is looked up by name through SendMessage, so renaming belnetia1
            // silently breaks the chain. The same holds for every other "oncomplete" string and
            // Invoke name in this class.
            iTween.MoveTo(card1, iTween.Hash("y", -0.05f,"time", 3f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "belnetia1", "oncompletetarget", this.gameObject));
        }

    }
    /// <summary>
    /// Cancel stops responding once amountcompare is set, so a withdrawal in progress cannot be
    /// undone. With the card in, cancel ejects it to y -1.475 and resets through belnetia. Without
    /// the card, it only rescales the prompt.
    /// </summary>
    public void cancle()
    {
        if (!GameManager.Instance.amountcompare)
        {
            if (GameManager.Instance.atmcardenter)
            {
                iTween.MoveTo(card1, iTween.Hash("y", -1.475f, "time", 3f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "belnetia", "oncompletetarget", this.gameObject));
            }
            else
            {
                iTween.ScaleTo(card, iTween.Hash("x", 0.85f, "y", 0.85f, "time", 1.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "belnetia2", "oncompletetarget", this.gameObject));
            }
        }
    }
    /// <summary>
    /// Resets the scene to its state before the card went in. It clears the PIN counter, the lit
    /// stars, the typed amount and the flags and restores the first prompt.
    /// </summary>
    public void belnetia()
    {
        GameManager.Instance.atmcardenter = false;
        GameManager.Instance.pincodeaccept = false;
        GameManager.Instance.pincode = 0;
        stars[0].SetActive(false);
        stars[1].SetActive(false);
        stars[2].SetActive(false);
        stars[3].SetActive(false);
        enteredAmount = string.Empty;
        amounttext.text = enteredAmount;
        GameManager.Instance.amountcount = 0;
        card1.SetActive(false);
        mask.SetActive(false);
        card.SetActive(true);
        text[0].SetActive(true);
        text[1].SetActive(false);
        text[4].SetActive(false);
        text[5].SetActive(false);
        text[6].SetActive(false);
        text[7].SetActive(false);
        // Re-enabling the blink restores the prompt effect that belnetia1 switched off.
        text[2].GetComponent<BlinkEffect>().enabled = true;
        text[3].SetActive(true);
    }
    /// <summary>
    /// Runs when card1 has finished sliding in. Only now does atmcardenter turn true, so pincode,
    /// clear and ok ignore any keypad press during the three-second slide.
    /// </summary>
    public void belnetia1()
    {
        GameManager.Instance.atmcardenter = true;
        text[0].SetActive(false);
        text[1].SetActive(true);
        text[2].GetComponent<BlinkEffect>().enabled = false;
    }
    /// <summary>
    /// Ends the cancel-without-card branch by shrinking the card to 0.75. No state flag is changed.
    /// </summary>
    public void belnetia2()
    {
        iTween.ScaleTo(card, iTween.Hash("x", 0.75f, "y", 0.75f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear));
    }
    
    /// <summary>
    /// Keypad entry point for keys 1 to 9, with 10 standing for zero. The flags decide the stage.
    /// With the card in and the PIN not yet accepted, a press is a PIN key. After acceptance and
    /// before amountcompare is set, it is an amount digit. In every other state the press is
    /// ignored.
    /// </summary>
    public void pincode(int pin)
    {
        if (GameManager.Instance.atmcardenter && !GameManager.Instance.pincodeaccept)
        {            
            // Caps the counter at 4: a fifth press leaves it at 4 and only lights stars[3] again.
            if (GameManager.Instance.pincode <= 3)
            {
                GameManager.Instance.pincode++;
            }
            // With four keys in, the OK button starts pulsing to prompt confirmation.
            if (GameManager.Instance.pincode == 4)
            {
                iTween.ScaleTo(okbtn, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "isLocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
            }
            // All ten key branches do the same thing: they light stars[pincode - 1]. The digit
            // itself is never stored, so any four keys form an accepted PIN. For example, the
            // third press sets pincode to 3 and lights stars[2].
            if (pin == 10 )
            {
                Debug.Log(pin);
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 1)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 2)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 3)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 4)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 5)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 6)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 7)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 8)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
            else if (pin == 9)
            {
                if (GameManager.Instance.pincode == 1)
                {
                    stars[0].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 2)
                {
                    stars[1].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 3)
                {
                    stars[2].SetActive(true);
                }
                else if (GameManager.Instance.pincode == 4)
                {
                    stars[3].SetActive(true);
                }
            }
        }
        else if (GameManager.Instance.pincodeaccept && !GameManager.Instance.amountcompare && GameManager.Instance.amountcount <= 3) 
        {
            // This branch is reached only while amountcount is 0 to 3, so at most four digits are
            // taken and later presses are dropped. amountcount tracks the length of enteredAmount,
            // which clear relies on.
            GameManager.Instance.amountcount++;
            // Each branch reassigns pin to the digit it stands for, mapping key 10 to 0, then
            // appends it. For instance, keys 2, 5 and 10 give "250".
            if (pin == 10)
            {
                pin = 0;
                cleaamount =pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }          
            else if (pin == 1)
            {
                pin = 1;
                cleaamount = pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 2)
            {
                pin = 2;
                cleaamount = pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 3)
            {
                pin = 3;
                cleaamount = pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 4)
            {
                pin = 4;
                cleaamount = pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 5)
            {
                pin = 5;
                cleaamount = pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 6)
            {
                pin = 6;
                cleaamount = pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 7)
            {
                pin = 7;
                cleaamount = pin;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 8)
            {
                pin = 8;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
            else if (pin == 9)
            {
                pin = 9;
                enteredAmount = enteredAmount + pin.ToString();
                amounttext.text = enteredAmount;
            }
        }        
    }
    /// <summary>
    /// Backspace. In the PIN stage it turns off the star at pincode - 1 and steps the counter back,
    /// doing nothing at 0. In the amount stage it cuts enteredAmount to amountcount - 1 characters,
    /// dropping the last digit.
    /// </summary>
    public void clear()
    {
        if (GameManager.Instance.atmcardenter && !GameManager.Instance.pincodeaccept)
        {
            if (GameManager.Instance.pincode == 1)
            {
                stars[0].SetActive(false);
                GameManager.Instance.pincode -= 1;
            }
            else if (GameManager.Instance.pincode == 2)
            {
                stars[1].SetActive(false);
                GameManager.Instance.pincode -= 1;
            }
            else if (GameManager.Instance.pincode == 3)
            {
                stars[2].SetActive(false);
                GameManager.Instance.pincode -= 1;
            }
            else if (GameManager.Instance.pincode == 4)
            {
                stars[3].SetActive(false);
                GameManager.Instance.pincode -= 1;
            }
        }
        else if (GameManager.Instance.pincodeaccept)
        {
            if (GameManager.Instance.amountcount == 1)
            {
                // Remove(n) keeps the first n characters. With amountcount 3 and "250", Remove(2)
                // gives "25". In this branch n is 0, which empties the string.
                enteredAmount = enteredAmount.Remove(0);
                amounttext.text = enteredAmount;
                GameManager.Instance.amountcount -= 1;
                
            }
            else if (GameManager.Instance.amountcount == 2)
            {
                enteredAmount = enteredAmount.Remove(1);
                amounttext.text = enteredAmount;
                GameManager.Instance.amountcount -= 1;

            }
            else if (GameManager.Instance.amountcount == 3)
            {
                enteredAmount = enteredAmount.Remove(2);
                amounttext.text = enteredAmount;
                GameManager.Instance.amountcount -= 1;
            }
            else if (GameManager.Instance.amountcount == 4)
            {
                enteredAmount = enteredAmount.Remove(3);
                amounttext.text = enteredAmount;
                stars[3].SetActive(false);
                GameManager.Instance.amountcount -= 1;
            }
        }
    
    }
    /// <summary>
    /// Confirm key. In the PIN stage only a count of exactly four is accepted, which switches the
    /// prompt from text[1] to text[4]. One to three presses are rejected: the counter and all stars
    /// reset and invalid shows for one second. A count of 0 does nothing.
    /// </summary>
    public void ok()
    {
       
        if (GameManager.Instance.atmcardenter && !GameManager.Instance.pincodeaccept)
        {
            Debug.Log(GameManager.Instance.pincode);
            if (GameManager.Instance.pincode == 4)
            {
                iTween.ScaleTo(okbtn, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear));
                GameManager.Instance.pincodeaccept = true;
                text[1].SetActive(false);
                text[4].SetActive(true);
               
            }
            else if (GameManager.Instance.pincode == 3)
            {
                 GameManager.Instance.pincode = 0;
                 stars[0].SetActive(false);
                 stars[1].SetActive(false);
                 stars[2].SetActive(false);
                 stars[3].SetActive(false);
                 invalid.SetActive(true);
                 Invoke("wait", 1);
            }
            else if (GameManager.Instance.pincode == 2)
            {
                 GameManager.Instance.pincode = 0;
                 stars[0].SetActive(false);
                 stars[1].SetActive(false);
                 stars[2].SetActive(false);
                 stars[3].SetActive(false);
                 invalid.SetActive(true);
                 Invoke("wait", 1);
            }
            else if (GameManager.Instance.pincode == 1)
            {
                GameManager.Instance.pincode = 0;
                stars[0].SetActive(false);
                stars[1].SetActive(false);
                stars[2].SetActive(false);
                stars[3].SetActive(false);
                invalid.SetActive(true);
                Invoke("wait", 1);
            }
            
        }
        else if (GameManager.Instance.pincodeaccept)
        {
            // A plain string comparison against the target, so a leading zero fails: "0250" does
            // not equal "250". A match sets amountcompare, which blocks cancel and further digit
            // entry, and ejects the card to start the final → end chain.
            if (enteredAmount == rntex.ToString())
            {
                GameManager.Instance.amountcompare = true;
                text[7].SetActive(false);
                text[8].SetActive(true);
                iTween.MoveTo(card1, iTween.Hash("y", -1.475f, "time", 3f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "final", "oncompletetarget", this.gameObject));
            }
            else
            {

                // On a mismatch the typed amount and its counter are reset, so the player retypes
                // from the start.
                invalid1.SetActive(true);
                enteredAmount = string.Empty;
                amounttext.text = enteredAmount;
                GameManager.Instance.amountcount = 0;
                Invoke("wait1", 1);
            }
        }
          
    }
    /// <summary>
    /// Hides the PIN error; ok calls this by name through Invoke one second later.
    /// </summary>
    public void wait()
    {
        invalid.SetActive(false);
    }
    /// <summary>
    /// Hides the wrong-amount message one second after ok shows it.
    /// </summary>
    public void wait1()
    {
        invalid1.SetActive(false);
    }
    /// <summary>
    /// Swaps text[4] for text[5], the screen that both fastcash and cashwithdraw hide.
    /// </summary>
    public void current()
    {
        text[4].SetActive(false);
        text[5].SetActive(true);
 
    }
    /// <summary>
    /// Fast cash is offered only on levels 5 and 11, and cas = 1 makes end pick notes by moneytag.
    /// On any other level usewith appears for two seconds and the screen does not change.
    /// </summary>
    public void fastcash()
    {         
        if (GameManager.Instance.i_CurrentLevel == 5 ||  GameManager.Instance.i_CurrentLevel == 11)
        {
            cas = 1;
            text[5].SetActive(false);
            text[6].SetActive(true);
        }
        else
        {
            usewith.SetActive(true);            
            Invoke("useother", 2);
        }
             
    }
    /// <summary>
    /// Sets the amount to type from the level, from 100 on level 5 up to 550 on level 12. On a
    /// level outside 5 to 12, rntex keeps its previous value and the prompt shows that value.
    /// </summary>
    public void cashwithdraw()
    {
        cas = 2;
        Debug.Log("kk");       
        if (GameManager.Instance.i_CurrentLevel == 5)
        {
            rntex = 100;
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            rntex = 200;
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            rntex = 250;
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            rntex = 300;
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            rntex = 350;
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            rntex = 400;
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            rntex = 500;
        }
        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            rntex = 550;
        }
        
        
        Debug.Log(rntex);

        // Shows the exact figure that ok will compare against enteredAmount.
        showtext.text = "Enter This Amount $"+rntex.ToString();


        text[5].SetActive(false);

        text[7].SetActive(true);      
    }
    /// <summary>
    /// Runs once card1 is back out. It swaps card1 for the visible card and raises that card to
    /// local y 0, then end runs.
    /// </summary>
    public void final()
    {
        card1.SetActive(false);
        mask.SetActive(false);
        card.SetActive(true);
        iTween.MoveTo(card, iTween.Hash("y", 0f, "time", 0.5f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "end", "oncompletetarget", this.gameObject));
        
    }
    /// <summary>
    /// Fast-cash button handler. Arguments 1 to 4 become moneytag; any other value leaves moneytag
    /// as it was. Only one button per level passes: 2 on level 5 and 3 on level 11. A passing press
    /// sets amountcompare and ejects the card, just as a correct typed amount does.
    /// </summary>
    public void fixamount(int amount)
    {
        if (amount == 1)
        {
            moneytag = 1;
        }
        else if (amount == 2)
        {
            moneytag = 2;
        }
        else if (amount == 3)
        {
            moneytag = 3;
        }
        else if (amount == 4)
        {
            moneytag = 4;
        }
        if (moneytag == 2 && GameManager.Instance.i_CurrentLevel == 5 )
        {           
                rntex = 100;
                amounttext1.text = "Enter This Amount $" + rntex.ToString();
                GameManager.Instance.amountcompare = true;
                text[6].SetActive(false);
                text[8].SetActive(true);
                iTween.MoveTo(card1, iTween.Hash("y", -1.475f, "time", 3f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "final", "oncompletetarget", this.gameObject));
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 11 && moneytag == 3)
        {
            GameManager.Instance.amountcompare = true;
            text[6].SetActive(false);
            text[8].SetActive(true);
            iTween.MoveTo(card1, iTween.Hash("y", -1.475f, "time", 3f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "final", "oncompletetarget", this.gameObject));
        }
        else
        {
            // Wrong button. On levels 5 and 11 the required figure appears on teximag, and
            // invalid2 shows for two seconds. Nothing else changes, so the player can press
            // another button.
            if (GameManager.Instance.i_CurrentLevel == 5)
            {
                teximag.SetActive(true);
                rntex = 100;
                amounttext1.text = "Enter This Amount $" + rntex.ToString();
            }
            else if (GameManager.Instance.i_CurrentLevel == 11)
            {
                teximag.SetActive(true);
                rntex = 500;
                amounttext1.text = "Enter This Amount $" + rntex.ToString();
            }
            invalid2.SetActive(true);
            Invoke("notj", 2);
        }
        
    }
    /// <summary>
    /// Chooses which notes to show from the path taken, then plays the effect and slides the money
    /// out, chaining to ending.
    /// </summary>
    public void end()
    {
        Debug.Log(moneytag);
        // Fast cash shows the single stack cash[moneytag - 1]; for example, moneytag 2 on level 5
        // lights cash[1].
        if (cas == 1)
        {
            if (moneytag == 1)
            {
                cash[0].SetActive(true);
            }
            else if (moneytag == 2)
            {
                cash[1].SetActive(true);
            }
            else if (moneytag == 3)
            {
                cash[2].SetActive(true);
            }
            else if (moneytag == 4)
            {
                cash[3].SetActive(true);
            }
        }
        else if (cas == 2)
        {
            // Typed path: 100, 200, 300 and 400 each show cash[1], while 250 and 350 show cash[0]
            // and cash[1]. 500 shows cash[2], and 550 shows cash[0] and cash[2]. Any other rntex
            // lights nothing, but the animation still runs.
            if (rntex == 100 )
            {
                cash[1].SetActive(true);
            }
            else if (rntex == 200)
            {
                cash[1].SetActive(true);
            }
            else if (rntex == 250)
            {
                cash[0].SetActive(true);
                cash[1].SetActive(true);
            }
            else if (rntex == 300)
            {
                cash[1].SetActive(true);
            }
            else if (rntex == 350)
            {
                cash[0].SetActive(true);
                cash[1].SetActive(true);

            }
            else if (rntex == 400)
            {
                cash[1].SetActive(true);
            }
            else if (rntex == 500)
            {
                cash[2].SetActive(true);
            }
            else if (rntex == 550)
            {
                cash[0].SetActive(true);
                cash[2].SetActive(true);
            }
        }
       
        part.GetComponent<ParticleSystem>().Play();
        part.GetComponent<AudioSource>().Play();
        iTween.MoveTo(money,   iTween.Hash("y", -1.6f, "time", 2f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ending", "oncompletetarget", this.gameObject));        
        
    }
    /// <summary>
    /// Second-to-last step of the chain: paper slides to local y -1.25, and then free runs.
    /// </summary>
    public void ending()
    {
        iTween.MoveTo(paper, iTween.Hash("y", -1.25f, "time", 2f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "free", "oncompletetarget", this.gameObject));  
    }
    /// <summary>
    /// Hides the unsupported-fast-cash message two seconds after fastcash shows it.
    /// </summary>
    public void useother()
    {
        usewith.SetActive(false);
    }
    /// <summary>
    /// Final step. It hands play back by turning on controls 0, 1, 2, 5, 6, 7 and 8 and turning off
    /// 3 and 4. It also sets arrowcount to 1 and turns on b_IsTimeEnable.
    /// </summary>
    public void free()
    {
        GameManager.Instance.arrowcount = 1;
        controls[0].SetActive(true);
        controls[8].SetActive(true);
        controls[1].SetActive(true);
        controls[2].SetActive(true);
        controls[5].SetActive(true);
        controls[6].SetActive(true);
        controls[7].SetActive(true);
        controls[3].SetActive(false);
        controls[4].SetActive(false);
        GameManager.Instance.b_IsTimeEnable = true;
    }
    /// <summary>
    /// Hides the wrong-button message two seconds after fixamount shows it.
    /// </summary>
    public void notj()
    {
        invalid2.SetActive(false);
    }
    

}
