/*
 * Builds one addition question on start: two random operands from 0 to 99 are shown as "a+b=?",
 * their sum goes on the answer box and a confirmation line, and six distinct wrong values go on
 * the other boxes. A random slot index picks which of seven fixed positions the answer box takes,
 * and the multiple-choice box it displaces moves to position 7. Start drives everything in order:
 * place boxes, draw operands, compute the sum, then draw wrong values, which must come after the
 * sum because they are checked against it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class questionRandom101 : MonoBehaviour
{
    public int gameType = 0;
    public GameObject box1;
    public GameObject box2;
    public GameObject box3;
    public GameObject box4;
    public GameObject box5;
    public GameObject box6;
    /// <summary>
    /// Slot index from 0 to 6 set in Start; 0 leaves the answer box at position 7, 1 to 5 put it at
    /// position k+1, and 6 puts it at position 1.
    /// </summary>
    public int randomPosition1;
    public GameObject actualAnswerBox7;
    public GameObject multipleChoiceBox1;
    public GameObject multipleChoiceBox2;
    public GameObject multipleChoiceBox3;
    public GameObject multipleChoiceBox4;
    public GameObject multipleChoiceBox5;
    public GameObject multipleChoiceBox6;
    public GameObject multipleChoiceAnswerBox7;
    public Transform answerBoxPosition1;
    public Transform answerBoxPosition2;
    public Transform answerBoxPosition3;
    public Transform answerBoxPosition4;
    public Transform answerBoxPosition5;
    public Transform answerBoxPosition6;
    public Transform answerBoxPosition7;
    public GameObject randomQuestion;
    /// <summary>
    /// Start sets all ten answers to the same sum; the isQuestion flags only choose which one is
    /// written out.
    /// </summary>
    private int answer1;
    private int answer2;
    private int answer3;
    private int answer4;
    private int answer5;
    private int answer6;
    private int answer7;
    private int answer8;
    private int answer9;
    private int answer10;
    public GameObject confirmationAnswer;
    /// <summary>
    /// If no flag is true, Start leaves the text of actualAnswerBox7 unchanged.
    /// </summary>
    public bool isQuestion1 = false;
    public bool isQuestion2 = false;
    public bool isQuestion3 = false;
    public bool isQuestion4 = false;
    public bool isQuestion5 = false;
    public bool isQuestion6 = false;
    public bool isQuestion7;
    public bool isQuestion8 = false;
    public bool isQuestion9 = false;
    public bool isQuestion10 = false;
    /// <summary>
    /// The six wrong values, distinct from each other and from answer1, drawn from 0 to 199 by
    /// getBogusAnswers.
    /// </summary>
    private int bogusBox1;
    private int bogusBox2;
    private int bogusBox3;
    private int bogusBox4;
    private int bogusBox5;
    private int bogusBox6;
    /// <summary>
    /// The two operands, each from 0 to 99, so their sum spans 0 to 198.
    /// </summary>
    private int questionOneValueOne;
    private int questionOneValueTwo;
    public int bogus1 = 0;

    /// <summary>
    /// Each nonzero branch swaps one multiple-choice box and the answer box between that box's slot
    /// and position 7; for example randomPosition1 = 3 sends box 4 to position 7 and the answer box
    /// to position 4. A value outside 0 to 6 moves nothing.
    /// </summary>
    public virtual void moveBogusAnswersRndmPositions()
    {
        if (randomPosition1 == 0) {
        multipleChoiceBox1.transform.position = answerBoxPosition1.position;
        multipleChoiceBox2.transform.position = answerBoxPosition2.position;
        multipleChoiceBox3.transform.position = answerBoxPosition3.position;
        multipleChoiceBox4.transform.position = answerBoxPosition4.position;
        multipleChoiceBox5.transform.position = answerBoxPosition5.position;
        multipleChoiceBox6.transform.position = answerBoxPosition6.position;
        multipleChoiceAnswerBox7.transform.position = answerBoxPosition7.position;
        }
		
        if (randomPosition1 == 1) {
        multipleChoiceBox1.transform.position = answerBoxPosition1.position;
        multipleChoiceBox2.transform.position = answerBoxPosition7.position;
        multipleChoiceBox3.transform.position = answerBoxPosition3.position;
        multipleChoiceBox4.transform.position = answerBoxPosition4.position;
        multipleChoiceBox5.transform.position = answerBoxPosition5.position;
        multipleChoiceBox6.transform.position = answerBoxPosition6.position;
        multipleChoiceAnswerBox7.transform.position = answerBoxPosition2.position;
        }
		
        if (randomPosition1 == 2) {
        multipleChoiceBox1.transform.position = answerBoxPosition1.position;
        multipleChoiceBox2.transform.position = answerBoxPosition2.position;
        multipleChoiceBox3.transform.position = answerBoxPosition7.position;
        multipleChoiceBox4.transform.position = answerBoxPosition4.position;
        multipleChoiceBox5.transform.position = answerBoxPosition5.position;
        multipleChoiceBox6.transform.position = answerBoxPosition6.position;
        multipleChoiceAnswerBox7.transform.position = answerBoxPosition3.position;
        }
		
        if (randomPosition1 == 3) {
        multipleChoiceBox1.transform.position = answerBoxPosition1.position;
        multipleChoiceBox2.transform.position = answerBoxPosition2.position;
        multipleChoiceBox3.transform.position = answerBoxPosition3.position;
        multipleChoiceBox4.transform.position = answerBoxPosition7.position;
        multipleChoiceBox5.transform.position = answerBoxPosition5.position;
        multipleChoiceBox6.transform.position = answerBoxPosition6.position;
        multipleChoiceAnswerBox7.transform.position = answerBoxPosition4.position;
        }
		
        if (randomPosition1 == 4) {
        multipleChoiceBox1.transform.position = answerBoxPosition1.position;
        multipleChoiceBox2.transform.position = answerBoxPosition2.position;
        multipleChoiceBox3.transform.position = answerBoxPosition3.position;
        multipleChoiceBox4.transform.position = answerBoxPosition4.position;
        multipleChoiceBox5.transform.position = answerBoxPosition7.position;
        multipleChoiceBox6.transform.position = answerBoxPosition6.position;
        multipleChoiceAnswerBox7.transform.position = answerBoxPosition5.position;
        }
		
        if (randomPosition1 == 5) {
        multipleChoiceBox1.transform.position = answerBoxPosition1.position;
        multipleChoiceBox2.transform.position = answerBoxPosition2.position;
        multipleChoiceBox3.transform.position = answerBoxPosition3.position;
        multipleChoiceBox4.transform.position = answerBoxPosition4.position;
        multipleChoiceBox5.transform.position = answerBoxPosition5.position;
        multipleChoiceBox6.transform.position = answerBoxPosition7.position;
        multipleChoiceAnswerBox7.transform.position = answerBoxPosition6.position;
        }
		
        if (randomPosition1 == 6) {
        // Wrap-around case: box 1, not a box with a higher number, gives up its slot.
        multipleChoiceBox1.transform.position = answerBoxPosition7.position;
        multipleChoiceBox2.transform.position = answerBoxPosition2.position;
        multipleChoiceBox3.transform.position = answerBoxPosition3.position;
        multipleChoiceBox4.transform.position = answerBoxPosition4.position;
        multipleChoiceBox5.transform.position = answerBoxPosition5.position;
        multipleChoiceBox6.transform.position = answerBoxPosition6.position;
        multipleChoiceAnswerBox7.transform.position = answerBoxPosition1.position;
        }
    }

    /// <summary>
    /// Draws ten distinct values from 0 to 99 by removing each pick from the pool, but only arr[0]
    /// is kept, as the first operand.
    /// </summary>
    public virtual void randomNumbers()
    {
        // Make list of 100, then make array of 10 and pick out random numbers from the list of 100
        List<int> list = new List<int>(100);
        int i = 0;
        while (i < 100) {
            list.Add(i);
            i++;
        }
        int[] arr = new int[10];
        i = 0;
        while (i < arr.Length) {
            // Range with int arguments excludes the upper bound, so index always lies inside the
            // shrinking list.
            int index = UnityEngine.Random.Range(0, list.Count);
            arr[i] = list[index];
            list.RemoveAt(index);
            i++;
        }
        // Keeping only the first of ten picks gives the same spread as a single uniform pick from
        // 0 to 99.
        questionOneValueOne = arr[0];  
    }

    /// <summary>
    /// Repeats the draw of randomNumbers on its own fresh pool, so the second operand is
    /// independent of the first and may equal it.
    /// </summary>
    public virtual void randomNumbersTwo()
    {
        // Make list of 100, then make array of 10 and pick out random numbers from the list of 100
        List<int> list = new List<int>(100);
        int i = 0;
        while (i < 100) {
            list.Add(i);
            i++;
        }
        int[] arr = new int[10];
        i = 0;
        while (i < arr.Length) {
            int index = UnityEngine.Random.Range(0, list.Count);
            arr[i] = list[index];
            list.RemoveAt(index);
            i++;
        }
        questionOneValueTwo = arr[0];  
    }

    // Use this for initialization
    public virtual void Start()
    {
        // Integer Range excludes 7, giving 0 to 6, one value per branch of
        // moveBogusAnswersRndmPositions.
        randomPosition1 = UnityEngine.Random.Range(0, 7);
        print(randomPosition1);
        // SET RANDOM POSITIONS FOR BOGUS ANSWERS

        //DUPLICATES THE FUNCTIONS TO MAKE SURE TO FIX RANDOM
        moveBogusAnswersRndmPositions();
        // randomPosition1 is not changed between the two calls, so the second call sets the same
        // positions as the first.
        moveBogusAnswersRndmPositions();
        // Replaces the inspector value of box2 with the object named answer02; GameObject.Find
        // returns null if no active object has that name, and the text write to box2 below would
        // then throw.
        box2 = GameObject.Find("answer02");
        randomNumbers();
        randomNumbersTwo();

        // For operands 37 and 45 this shows 37+45=?.
        randomQuestion.GetComponent<TextMesh>().text = questionOneValueOne + "+" + questionOneValueTwo + "=?";

        // The sum lies from 0 to 198, inside the 0 to 199 pool of getBogusAnswers, so a drawn
        // wrong value can match it and force a redraw.
        answer1 = questionOneValueOne + questionOneValueTwo;
        answer2 = answer3 = answer4 = answer5 = answer6 = answer7 = answer8 = answer9 = answer10 = answer1;

        // Must run after answer1 is set, because the wrong values are checked against it.
        getBogusAnswers();

        // Concatenating with an empty string turns each integer into its decimal text.
        box1.GetComponent<TextMesh>().text = "" + bogusBox1;
        box2.GetComponent<TextMesh>().text = "" + bogusBox2;
        box3.GetComponent<TextMesh>().text = "" + bogusBox3;
        box4.GetComponent<TextMesh>().text = "" + bogusBox4;
        box5.GetComponent<TextMesh>().text = "" + bogusBox5;
        box6.GetComponent<TextMesh>().text = "" + bogusBox6;
        // Every answer holds the sum shown in the question. With several flags on, the last one
        // that is true sets the text.
        if (isQuestion1) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer1;
        if (isQuestion2) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer2;
        if (isQuestion3) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer3;
        if (isQuestion4) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer4;
        if (isQuestion5) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer5;
        if (isQuestion6) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer6;
        if (isQuestion7) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer7;
        if (isQuestion8) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer8;
        if (isQuestion9) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer9;
        if (isQuestion10) actualAnswerBox7.GetComponent<TextMesh>().text = "" + answer10;

        // With 37 and 45 this shows 37+45=82, built from answer1 rather than from the
        // flag-selected answer.
        confirmationAnswer.GetComponent<TextMesh>().text = questionOneValueOne + "+" + questionOneValueTwo + "=" + answer1;

    }

    /// <summary>
    /// Retry entry for getBogusAnswers; each retry is a new nested call, so consecutive collisions
    /// deepen the call stack.
    /// </summary>
    public virtual void doBogusAgain()
    {
        getBogusAnswers();
    }

    public virtual void getBogusAnswers()
    {
        List<int> list = new List<int>(200);
        int i = 0;
        while (i < 200) {
            list.Add(i);
            i++;
        }
        // Eighteen distinct values are drawn, but only the first six are used.
        int[] arr = new int[18];
        i = 0;
        for (; i < arr.Length; i++) {
            int index = UnityEngine.Random.Range(0, list.Count);
            arr[i] = list[index];
            list.RemoveAt(index);
        }
            // The non-short-circuit | evaluates all six tests; a match discards the whole draw and
            // sets no bogus field in this call, leaving that to the retry.
            if (arr[0] == answer1 | arr[1] == answer1 | arr[2] == answer1 | arr[3] == answer1 | arr[4] == answer1 | arr[5] == answer1) {
            doBogusAgain();
            } else {
            bogusBox1 = arr[0];  
            bogusBox2 = arr[1];  
            bogusBox3 = arr[2];  
            bogusBox4 = arr[3];  
            bogusBox5 = arr[4];     
            bogusBox6 = arr[5];     
            }
    }

    /// <summary>
    /// Stores 0 under the gameType key in PlayerPrefs; the gameType field is neither read nor
    /// written here.
    /// </summary>
    public virtual void Main()
    {
        PlayerPrefs.SetInt("gameType", 0);
    }
}
