using UnityEngine;

/// <summary>
/// Each flag picks which pair of entries from the shuffled 0-9 list this question uses when
/// gameType is 3.
/// </summary>
[System.Serializable]
public class QuestionRandomSub1 : MonoBehaviour 
{
	//level information--specific info dealing with questions and levels
	public bool isQuestion1;
	public bool isQuestion2;
	public bool isQuestion3;
	public bool isQuestion4;
	public bool isQuestion5;
	public bool isQuestion6;
	public bool isQuestion7;
	public bool isQuestion8;
	public bool isQuestion9;
	public bool isQuestion10;
	
	//arithmetic variables/information
	public int gameType = 1;
	/// <summary>
	/// Bogus answers are drawn from 0 to bogusRangeTop minus 1. getQuestionValueOneAndTwo sets it
	/// for each game type.
	/// </summary>
	public int bogusRangeTop; 
	public int ValueOne; 
	public int ValueTwo;
	private int MixPlace; 

	//obstacle variables
	public GameObject obstacle1; 
	public GameObject obstacle2; 
	public GameObject obstacle3; 
	public GameObject obstacle4; 
	
	//obstacle posiition
	public Transform obstaclePosition1;
	public Transform obstaclePosition2;
	public Transform obstaclePosition3;
	public Transform obstaclePosition4;
	public Transform obstaclePosition5;
	
	//known bogus answer boxes
	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public GameObject box4;
	public GameObject box5;
	public GameObject box6;
	
	
	//bogus answer  position
	public int randomPosition1;
	
	//	actual answer box
	public GameObject actualAnswerBox7;
	
	
	public GameObject multipleChoiceBox1;
	public GameObject multipleChoiceBox2;
	public GameObject multipleChoiceBox3;
	public GameObject multipleChoiceBox4;
	public GameObject multipleChoiceBox5;
	public GameObject multipleChoiceBox6;
	public GameObject multipleChoiceAnswerBox7;
	
	
	
	//ANSWER BOX POSITIONS
	
	public Transform answerBoxPosition1;
	public Transform answerBoxPosition2;
	public Transform answerBoxPosition3;
	public Transform answerBoxPosition4;
	public Transform answerBoxPosition5;
	public Transform answerBoxPosition6;
	public Transform answerBoxPosition7;
	
	//random question string
	public GameObject randomQuestion;
	
	//answer related variables
	private int answer1;
	
	public GameObject confirmationAnswer;
	
	
	private int bogusBox1; 
	private int bogusBox2; 
	private int bogusBox3; 
	private int bogusBox4; 
	private int bogusBox5; 
	private int bogusBox6; 
	
	private int questionOneValueOne;
	private int questionOneValueTwo;
	
	
	
	public int bogus1;
	
	/// <summary>
	/// Picks one obstacle prefab and places it at its matching position, using an integer roll.
	/// </summary>
	public virtual void obstaclePlace()
	{
		//Get Random integer
		//----------------Obstacle mxing decided here---------------
		int getAnObstacle = Random.Range(1,6);
		
		if(getAnObstacle == 1) 
		{
		Instantiate(obstacle1, obstaclePosition1.position, Quaternion.identity);
		
		}
		
		if(getAnObstacle == 2) 
		{
		Instantiate(obstacle2, obstaclePosition2.position, Quaternion.identity);
		
		}
		
		if(getAnObstacle == 3) 
		{
		Instantiate(obstacle3, obstaclePosition3.position, Quaternion.identity);
		
		}
		if(getAnObstacle == 4) 
		{
		Instantiate(obstacle4, obstaclePosition4.position, Quaternion.identity);
		
		}
		
		if(getAnObstacle == 5) 
		{
		Instantiate(obstacle1, obstaclePosition5.position, Quaternion.identity);
		
		}
	
	}
	
	
	
	
	
	/// <summary>
	/// Case 0 keeps the real answer in slot 7. Case n swaps the real answer with one bogus box, so
	/// all seven slots stay filled with no overlap. For example, case 2 puts the answer in slot 3
	/// and box 3 in slot 7.
	/// </summary>
	public virtual void moveBogusAnswersRndmPositions()
	{
	
	if(randomPosition1 == 0)
	{
		multipleChoiceBox1.transform.position = answerBoxPosition1.position;
		multipleChoiceBox2.transform.position = answerBoxPosition2.position;
		multipleChoiceBox3.transform.position = answerBoxPosition3.position;
		multipleChoiceBox4.transform.position = answerBoxPosition4.position;
		multipleChoiceBox5.transform.position = answerBoxPosition5.position;
		multipleChoiceBox6.transform.position = answerBoxPosition6.position;
		multipleChoiceAnswerBox7.transform.position = answerBoxPosition7.position;
	}

	if(randomPosition1 == 1)
	{
		multipleChoiceBox1.transform.position = answerBoxPosition1.position;
		multipleChoiceBox2.transform.position = answerBoxPosition7.position;
		multipleChoiceBox3.transform.position = answerBoxPosition3.position;
		multipleChoiceBox4.transform.position = answerBoxPosition4.position;
		multipleChoiceBox5.transform.position = answerBoxPosition5.position;
		multipleChoiceBox6.transform.position = answerBoxPosition6.position;
		multipleChoiceAnswerBox7.transform.position = answerBoxPosition2.position;
	}
	
	if(randomPosition1 == 2)
	{
		multipleChoiceBox1.transform.position = answerBoxPosition1.position;
		multipleChoiceBox2.transform.position = answerBoxPosition2.position;
		multipleChoiceBox3.transform.position = answerBoxPosition7.position;
		multipleChoiceBox4.transform.position = answerBoxPosition4.position;
		multipleChoiceBox5.transform.position = answerBoxPosition5.position;
		multipleChoiceBox6.transform.position = answerBoxPosition6.position;
		multipleChoiceAnswerBox7.transform.position = answerBoxPosition3.position;
	}
	
	if(randomPosition1 == 3)
	{
		multipleChoiceBox1.transform.position = answerBoxPosition1.position;
		multipleChoiceBox2.transform.position = answerBoxPosition2.position;
		multipleChoiceBox3.transform.position = answerBoxPosition3.position;
		multipleChoiceBox4.transform.position = answerBoxPosition7.position;
		multipleChoiceBox5.transform.position = answerBoxPosition5.position;
		multipleChoiceBox6.transform.position = answerBoxPosition6.position;
		multipleChoiceAnswerBox7.transform.position = answerBoxPosition4.position;
	}
	
	if(randomPosition1 == 4)
	{
		multipleChoiceBox1.transform.position = answerBoxPosition1.position;
		multipleChoiceBox2.transform.position = answerBoxPosition2.position;
		multipleChoiceBox3.transform.position = answerBoxPosition3.position;
		multipleChoiceBox4.transform.position = answerBoxPosition4.position;
		multipleChoiceBox5.transform.position = answerBoxPosition7.position;
		multipleChoiceBox6.transform.position = answerBoxPosition6.position;
		multipleChoiceAnswerBox7.transform.position = answerBoxPosition5.position;
	}
	
	if(randomPosition1 == 5)
	{
		multipleChoiceBox1.transform.position = answerBoxPosition1.position;
		multipleChoiceBox2.transform.position = answerBoxPosition2.position;
		multipleChoiceBox3.transform.position = answerBoxPosition3.position;
		multipleChoiceBox4.transform.position = answerBoxPosition4.position;
		multipleChoiceBox5.transform.position = answerBoxPosition5.position;
		multipleChoiceBox6.transform.position = answerBoxPosition7.position;
		multipleChoiceAnswerBox7.transform.position = answerBoxPosition6.position;
	}
	
	// Case 6 swaps with box 1 rather than box 6.
	if(randomPosition1 == 6)
	{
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
	/// The retry goes through here so that each new draw starts from a fresh list.
	/// </summary>
	public virtual void doBogusAgain()
	{
	
	
	getBogusAnswers();
	
	
	 }

	
	//GET BOGUSS ANSWERS
	public virtual void getBogusAnswers()
	{
	
		//Assign the range top to the list size
		Boo.Lang.List<int> numbers = new Boo.Lang.List<int>(bogusRangeTop);
		
		for(int counter =0; counter < bogusRangeTop; counter++)
		
		//Add numbers to list:
		{
		numbers.Add(counter);
		}
		
		//Create array with 6 spots
		int[] bogusValues = new int[6];
		
		// Removing each pick from the list keeps the six values distinct.
		for(int count=0; count < bogusValues.Length; count++)
		
		{
		
		// just from the size of the list can pick randomly (also bc starts at 0
		int numberOrder = Random.Range(0,(numbers.Count));
		
		//equals random number from nnumberOrder
		bogusValues[count] = numbers[numberOrder];
		
		//remove number from list after searched- clean list
		numbers.RemoveAt(numberOrder);
		}
		
		
		//TEST FOR DUPLICATES
		if(bogusValues[0] == answer1 
		|| bogusValues[1] == answer1 
		|| bogusValues[2] == answer1 
		|| bogusValues[3] == answer1 
		|| bogusValues[4] == answer1 
		|| bogusValues[5] == answer1 ) 
			
		{
		// Any clash with the answer throws away all six values and draws again by recursion. The
		// retry only ends once the range holds at least six values other than the answer.
		doBogusAgain();
		}
		
		else{	
		//If tests pass-- Assign numbers to bogus boxed-- so they get put into what they should.
		bogusBox1 = bogusValues[0];
		bogusBox2 = bogusValues[1];
		bogusBox3 = bogusValues[2];
		bogusBox4 = bogusValues[3];
		bogusBox5 = bogusValues[4];
		bogusBox6 = bogusValues[5];
		}
	
	}
	
	
	//GET THE TWO NUMBERS INVOLVED IN THE ARITHMETIC STATEMENT
	
	public virtual void getQuestionValueOneAndTwo()
	{
	
	
	
	//-----------------IF IN HARD-SUBTRACTION LVL 2 
	if(gameType == 3)
	{
	// Shuffle 0 to 9 by picking and removing, so that array10 holds each digit exactly once.
	Boo.Lang.List<int> numbers = new Boo.Lang.List<int>(10);
	
	for(int counter10 =0; counter10 < 10; counter10++)
	
	//Add numbers to list:
	{
	numbers.Add(counter10);
	}
	
	//Create array with 10 spots
	int[] array10 = new int[10];
	
	for(int count10=0; count10 < array10.Length; count10++)
	
	{
	
	// just from the size of the list can pick randomly (also bc starts at 0
	int numberOrder10 = Random.Range(0,(numbers.Count));
	
	//equals random number from nnumberOrder
	array10[count10] = numbers[numberOrder10];
	
	//remove number from list after searched- clean list
	numbers.RemoveAt(numberOrder10);
	}
	
	
	
	//WHICH QUESTION IS WHICH	
	if(isQuestion1)
	{
	// Question k uses entries k-1 and 10-k. These two indices always differ, so the operands never
	// match. For example, question 5 uses entries 4 and 5.
	ValueOne = array10[0];
	}
	
	if(isQuestion2)
	{
	ValueOne = array10[1];
	}
	
	if(isQuestion3)
	{
	ValueOne = array10[2];
	}
	
	if(isQuestion4)
	{
	ValueOne = array10[3];
	}
	
	if(isQuestion5)
	{
	ValueOne = array10[4];
	}
	
	if(isQuestion6)
	{
	ValueOne = array10[5];
	}
	
	if(isQuestion7)
	{
	ValueOne = array10[6];
	}
	
	if(isQuestion8)
	{
	ValueOne = array10[7];
	}
	
	if(isQuestion9)
	{
	ValueOne = array10[8];
	}
	
	
	if(isQuestion10)
	{
	ValueOne = array10[9];
	}
	
	//TWO
	if(isQuestion1)
	{
	ValueTwo = array10[9];
	}
	
	if(isQuestion2)
	{
	ValueTwo = array10[8];
	}
	
	if(isQuestion3)
	{
	ValueTwo = array10[7];
	}
	
	if(isQuestion4)
	{
	ValueTwo = array10[6];
	}
	
	if(isQuestion5)
	{
	ValueTwo = array10[5];
	}
	
	if(isQuestion6)
	{
	ValueTwo = array10[4];
	}
	
	if(isQuestion7)
	{
	ValueTwo = array10[3];
	}
	
	if(isQuestion8)
	{
	ValueTwo = array10[2];
	}
	
	if(isQuestion9)
	{
	ValueTwo = array10[1];
	}
	
	
	if(isQuestion10)
	{
	ValueTwo = array10[0];
	}
	// prevents a negative number
	
	if(ValueOne < ValueTwo)
	{
	//Swaps nubmers
	ValueOne = ValueOne - ValueTwo;
	ValueTwo = ValueOne + ValueTwo;
	ValueOne = ValueTwo - ValueOne;
	}
	
	// The answers here lie between 1 and 9, and bogus values come from 0 to 7.
	bogusRangeTop = 8;
	
	}
	
	if(gameType == 4)
	{
	//random Function for subtraction
	ValueOne = Random.Range(10,100);
	// With ValueOne at least 10 and ValueTwo at most 9, the answer is always at least 1. A range
	// of 110 covers answers up to 99.
	ValueTwo = Random.Range(0,10);
	bogusRangeTop = 110;
	}
	
	if(gameType == 5)
	{
	//random Function for subtraction
	ValueOne = Random.Range(10,100);
	ValueTwo = Random.Range(10,100);
	
	// prevents a negative number
	
	if(ValueOne < ValueTwo)
	{
	// Same swap as above. The answer runs from 0 to 89.
	ValueOne = ValueOne - ValueTwo;
	ValueTwo = ValueOne + ValueTwo;
	ValueOne = ValueTwo - ValueOne;
	}
	
	bogusRangeTop = 200;
	}
	
	}
	
	
	//START MEAT AND POTATOES
	
	
	
	
	public virtual void Start () 
	{
	// The order matters. The question values must exist before answer1 is computed, and answer1
	// must be set before getBogusAnswers runs its duplicate test.
	obstaclePlace();
	
	//Calls the method to get the numbers
	getQuestionValueOneAndTwo();
	
	//randomize posision
	randomPosition1 = Random.Range(0,7);
	
	//call the object to move position of bogus boxes
	moveBogusAnswersRndmPositions();
	
	//again
	moveBogusAnswersRndmPositions();
	
	
	
	//Text variables (for question string)
	(	(randomQuestion.GetComponent("TextMesh"))as TextMesh).text = ValueOne + "-" + ValueTwo + "=?";
	
	//Editing the actual answer. 
	
	//sets the answer forr the manipulation later
	answer1 = ValueOne - ValueTwo;
	
	
	
	//random bogus answers for the bogus boxes
	getBogusAnswers();
	
	//when it is returned- it is sent to the boxes
	(	(box1.GetComponent("TextMesh"))as TextMesh).text = ""+ bogusBox1;
	(	(box2.GetComponent("TextMesh"))as TextMesh).text = ""+ bogusBox2;
	(	(box3.GetComponent("TextMesh"))as TextMesh).text = "" + bogusBox3;
	(	(box4.GetComponent("TextMesh"))as TextMesh).text = "" + bogusBox4;
	(	(box5.GetComponent("TextMesh"))as TextMesh).text = "" + bogusBox5;
	(	(box6.GetComponent("TextMesh"))as TextMesh).text = "" + bogusBox6;
	(	(actualAnswerBox7.GetComponent("TextMesh"))as TextMesh).text = ""+ answer1;
	(	(confirmationAnswer.GetComponent("TextMesh"))as TextMesh).text = ValueOne + "-" + ValueTwo + "=" + answer1;
	}
}
