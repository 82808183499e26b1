/*
 * Runs the addition and subtraction question scripts on a level built by Level. Each test checks
 * the question text, the confirmation line, six distinct wrong answers, and the slot the right
 * answer lands on; subtraction also checks its single obstacle. Every number is read back from the
 * TextMesh its box carries.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Addition and subtraction questions.</summary>
public class QuestionTests : Scenes
{
    /// <summary>
    /// The TextMesh gives Text something to read from the box.
    /// </summary>
    static GameObject Box(string name)
    {
        GameObject o = Make(name);
        Add<TextMesh>(o);
        return o;
    }

    /// <summary>
    /// Parses each box's text as an int, so a non-numeric box fails the test.
    /// </summary>
    static int[] Values(params GameObject[] boxes) => boxes.Select(o => int.Parse(Text(o))).ToArray();

    /// <summary>The question's script with its boxes, seven slots (x 1 to 7), question and confirmation.</summary>
    static T Level<T>(Action<T> set) where T : Component
    {
        T q = Add(Make("level"), set);
        // The two question scripts share field names but no base type, so fields are set by
        // reflection on T.
        void Set(string field, object value) => typeof(T).GetField(field).SetValue(q, value);
        for (int i = 1; i <= 6; i++)
        {
            GameObject box = Box("answer0" + i);
            Set("box" + i, box);
            // Each wrong box fills both box{i} and multipleChoiceBox{i}, and answer07 fills both
            // answer-box fields, so either set of fields points to the same objects.
            Set("multipleChoiceBox" + i, box);
        }
        GameObject answer = Box("answer07");
        Set("actualAnswerBox7", answer);
        Set("multipleChoiceAnswerBox7", answer);
        // Slot i sits at x = i, so a box's x tells which of the seven slots it took.
        for (int i = 1; i <= 7; i++) Set("answerBoxPosition" + i, Make("slot" + i, i).transform);
        Set("randomQuestion", Box("question"));
        Set("confirmationAnswer", Box("confirmation"));
        return q;
    }

    static void AssertAnswerAmongWrongOnes(int answer, int[] wrong, int wrongTop, GameObject answerBox, GameObject[] boxes)
    {
        // The wrong values must be six distinct numbers in 0..wrongTop-1, none equal to the
        // answer. The answer box must show the answer and sit on one of the slots, and all seven
        // boxes must end on different x.
        Assert.Equal(6, wrong.Distinct().Count());
        Assert.DoesNotContain(answer, wrong);
        Assert.All(wrong, w => Assert.InRange(w, 0, wrongTop - 1));
        Assert.Equal(answer.ToString(), Text(answerBox));
        Assert.InRange(answerBox.transform.position.x, 1, 7);
        Assert.Equal(7, boxes.Append(answerBox).Select(o => o.transform.position.x).Distinct().Count());
    }

    [Theory]
    [InlineData(1)]
    [InlineData(5)]
    public void AdditionAsksAndPlacesTheAnswerAmongSixDistinctWrongOnesWhateverTheFlag(int flag)
    {
        // Only the chosen isQuestion flag is set; flags 1 and 5 must give the same kind of
        // addition.
        questionRandom101 q = Level<questionRandom101>(a => typeof(questionRandom101).GetField("isQuestion" + flag).SetValue(a, true));
        Host.Run();

        // The question reads "a+b" followed by '?' or '=', which are trimmed. Operands of 0..99
        // give sums up to 198, hence the wrong-value bound of 200.
        string[] sum = Text(q.randomQuestion).TrimEnd('?', '=').Split('+');
        int a = int.Parse(sum[0]), b = int.Parse(sum[1]);
        Assert.InRange(a, 0, 99);
        Assert.InRange(b, 0, 99);
        Assert.Equal(a + "+" + b + "=" + (a + b), Text(q.confirmationAnswer));
        GameObject[] boxes = { q.box1, q.box2, q.box3, q.box4, q.box5, q.box6 };
        AssertAnswerAmongWrongOnes(a + b, Values(boxes), 200, q.actualAnswerBox7, boxes);
    }

    [Theory]
    [InlineData(3, 8)]
    [InlineData(4, 110)]
    [InlineData(5, 200)]
    public void SubtractionDrawsOperandsByGameTypeAndPlacesOneObstacle(int gameType, int wrongTop)
    {
        QuestionRandomSub1 q = Level<QuestionRandomSub1>(s => { s.gameType = gameType; s.isQuestion3 = true; });
        q.obstacle1 = Prefab("rock"); q.obstacle2 = Prefab("rock"); q.obstacle3 = Prefab("rock"); q.obstacle4 = Prefab("rock");
        q.obstaclePosition1 = Make("o1", 0, 10).transform; q.obstaclePosition2 = Make("o2", 0, 20).transform;
        q.obstaclePosition3 = Make("o3", 0, 30).transform; q.obstaclePosition4 = Make("o4", 0, 40).transform;
        q.obstaclePosition5 = Make("o5", 0, 50).transform;
        Host.Run();

        string[] pair = Text(q.randomQuestion).TrimEnd('?', '=').Split('-');
        int a = int.Parse(pair[0]), b = int.Parse(pair[1]);
        Assert.True(a >= b);
        // Game type 3 draws two distinct digits from 1..9, type 4 a two-digit number minus one
        // digit, and type 5 two two-digit numbers, always with a >= b. The matching wrong-value
        // bounds are 8, 110 and 200.
        if (gameType == 3) { Assert.InRange(a, 1, 9); Assert.NotEqual(a, b); }
        if (gameType == 4) { Assert.InRange(a, 10, 99); Assert.InRange(b, 0, 9); }
        if (gameType == 5) { Assert.InRange(a, 10, 99); Assert.InRange(b, 10, 99); }
        Assert.Equal(a + "-" + b + "=" + (a - b), Text(q.confirmationAnswer));
        GameObject[] boxes = { q.box1, q.box2, q.box3, q.box4, q.box5, q.box6 };
        AssertAnswerAmongWrongOnes(a - b, Values(boxes), wrongTop, q.actualAnswerBox7, boxes);
        // Of the four obstacle prefabs, exactly one clone appears, at the y of one of the five
        // obstacle positions.
        GameObject rock = Assert.Single(Clones("rock"));
        Assert.Contains(rock.transform.position.y, new[] { 10f, 20f, 30f, 40f, 50f });
        // Calling Start 300 more times must put the answer on all seven slots at least once.
        Assert.Equal(7, Enumerable.Range(0, 300).Select(_ => { q.Start(); return q.actualAnswerBox7.transform.position.x; }).Distinct().Count());
    }
}
