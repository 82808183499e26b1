using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;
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
    private int bogusBox1;
    private int bogusBox2;
    private int bogusBox3;
    private int bogusBox4;
    private int bogusBox5;
    private int bogusBox6;
    private int questionOneValueOne;
    private int questionOneValueTwo;
    public int bogus1 = 0;

    /// <summary>
    /// Places the correct-answer box in slot randomPosition1 + 1, counting 0 as slot 7: the wrong
    /// box that would sit in that slot moves to slot 7. With 0 nothing is swapped, with 6 box 1 and
    /// the answer box trade places. Values outside 0 to 6 leave every box where it was.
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
    /// is kept, as the first operand; the other nine locals are never read.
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
            // Range with int arguments excludes the upper bound, so num2 is always a valid index
            // into the shrinking list.
            int num2 = UnityEngine.Random.Range(0, list.Count);
            arr[i] = (int)list[num2];
            list.RemoveAt(num2);
            i++;
        }
        questionOneValueOne = arr[0];  
        int questionOneValueOne1 = arr[1];  
        int questionOneValueOne2 = arr[2];  
        int questionOneValueOne3 = arr[3];  
        int questionOneValueOne4 = arr[4];     
        int questionOneValueOne5 = arr[5];      
        int questionOneValueOne6 = arr[6];     
        int questionOneValueOne7 = arr[7];     
        int questionOneValueOne8 = arr[8];     
        int questionOneValueOne9 = arr[9];
    }

    /// <summary>
    /// Same draw as randomNumbers; arr[0] becomes the second operand, chosen independently, so both
    /// operands can be equal.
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
            int num2 = UnityEngine.Random.Range(0, list.Count);
            arr[i] = (int)list[num2];
            list.RemoveAt(num2);
            i++;
        }
        questionOneValueTwo = arr[0];  
        int questionOneValueOne1 = arr[1];  
    }

    // Use this for initialization
    public virtual void Start()
    {
        // The int overload excludes the maximum, so randomPosition1 is 0 to 6 and selects one of
        // the seven layouts in moveBogusAnswersRndmPositions.
        randomPosition1 = UnityEngine.Random.Range(0, 7);
        print(randomPosition1);
        // SET RANDOM POSITIONS FOR BOGUS ANSWERS

        //DUPLICATES THE FUNCTIONS TO MAKE SURE TO FIX RANDOM
        moveBogusAnswersRndmPositions();
        // The second call gives the same result as the first, since randomPosition1 is unchanged
        // between them.
        moveBogusAnswersRndmPositions();
        object answer0bject = typeof(GameObject);
        // Overrides the box2 assigned in the Inspector with the scene object named "answer02"; if
        // no object has that name, box2 becomes null and setting its text below fails.
        box2 = GameObject.Find("answer02");
        randomNumbers();
        randomNumbersTwo();

        RuntimeServices.SetProperty(randomQuestion.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(questionOneValueOne, "+"), questionOneValueTwo), "=?"));

        // Operands are each at most 99, so the sum is at most 198, which fits inside the 0 to 199
        // pool used by getBogusAnswers.
        answer1 = questionOneValueOne + questionOneValueTwo;
        answer2 = answer3 = answer4 = answer5 = answer6 = answer7 = answer8 = answer9 = answer10 = answer1;

        getBogusAnswers();

        RuntimeServices.SetProperty(box1.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, bogusBox1));
        RuntimeServices.SetProperty(box2.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, bogusBox2));
        RuntimeServices.SetProperty(box3.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, bogusBox3));
        RuntimeServices.SetProperty(box4.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, bogusBox4));
        RuntimeServices.SetProperty(box5.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, bogusBox5));
        RuntimeServices.SetProperty(box6.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, bogusBox6));
        // Every answer holds the sum shown in the question. With several flags on, the last one
        // that is true sets the text.
        if (isQuestion1) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer1));
        if (isQuestion2) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer2));
        if (isQuestion3) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer3));
        if (isQuestion4) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer4));
        if (isQuestion5) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer5));
        if (isQuestion6) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer6));
        if (isQuestion7) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer7));
        if (isQuestion8) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer8));
        if (isQuestion9) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer9));
        if (isQuestion10) RuntimeServices.SetProperty(actualAnswerBox7.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(string.Empty, answer10));

        // Always built from answer1, whatever isQuestion flag is set, e.g. 23+45=68.
        RuntimeServices.SetProperty(confirmationAnswer.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(questionOneValueOne, "+"), questionOneValueTwo), "="), answer1));

    }

    public virtual void doBogusAgain()
    {
        getBogusAnswers();
    }

    /// <summary>
    /// Draws eighteen distinct values from 0 to 199 but reads only the first six as wrong answers.
    /// The six are distinct from each other because every pick is removed from the pool.
    /// </summary>
    public virtual void getBogusAnswers()
    {
        List<int> list = new List<int>(200);
        int i = 0;
        while (i < 200) {
            list.Add(i);
            i++;
        }
        int[] arr = new int[18];
        i = 0;
        for (; i < arr.Length; i++) {
            int num2 = UnityEngine.Random.Range(0, list.Count);
            arr[i] = (int)list[num2];
            list.RemoveAt(num2);
        }
            // Non-short-circuit OR checks all six slots. If any equals the correct sum, the whole
            // draw is retried by recursion, so the shown wrong answers never contain answer1.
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

    public virtual void Main()
    {
        PlayerPrefs.SetInt("gameType", 0);
    }
}
