using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Jobs 11 and 12: addition and subtraction questions.</summary>
public class QuestionTests : Scenes
{
    static GameObject Box(string name)
    {
        GameObject o = Make(name);
        Add<TextMesh>(o);
        return o;
    }

    static Transform[] Slots() => Enumerable.Range(1, 7).Select(i => Make("slot" + i, i).transform).ToArray();

    static int[] Values(params GameObject[] boxes) => boxes.Select(o => int.Parse(Text(o))).ToArray();

    questionRandom101 Addition(int flag)
    {
        questionRandom101 q = Add<questionRandom101>(Make("level"));
        typeof(questionRandom101).GetField("isQuestion" + flag).SetValue(q, true);
        q.multipleChoiceBox1 = q.box1 = Box("answer01"); q.multipleChoiceBox2 = q.box2 = Box("answer02");
        q.multipleChoiceBox3 = q.box3 = Box("answer03"); q.multipleChoiceBox4 = q.box4 = Box("answer04");
        q.multipleChoiceBox5 = q.box5 = Box("answer05"); q.multipleChoiceBox6 = q.box6 = Box("answer06");
        q.multipleChoiceAnswerBox7 = q.actualAnswerBox7 = Box("answer07");
        Transform[] s = Slots();
        q.answerBoxPosition1 = s[0]; q.answerBoxPosition2 = s[1]; q.answerBoxPosition3 = s[2]; q.answerBoxPosition4 = s[3];
        q.answerBoxPosition5 = s[4]; q.answerBoxPosition6 = s[5]; q.answerBoxPosition7 = s[6];
        q.randomQuestion = Box("question");
        q.confirmationAnswer = Box("confirmation");
        return q;
    }

    static void AssertAnswerAmongWrongOnes(int answer, int[] wrong, int wrongTop, GameObject answerBox, GameObject[] boxes)
    {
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
        questionRandom101 q = Addition(flag);
        Host.Run();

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
        QuestionRandomSub1 q = Add<QuestionRandomSub1>(Make("level"), s => { s.gameType = gameType; s.isQuestion3 = true; });
        q.multipleChoiceBox1 = q.box1 = Box("b1"); q.multipleChoiceBox2 = q.box2 = Box("b2"); q.multipleChoiceBox3 = q.box3 = Box("b3");
        q.multipleChoiceBox4 = q.box4 = Box("b4"); q.multipleChoiceBox5 = q.box5 = Box("b5"); q.multipleChoiceBox6 = q.box6 = Box("b6");
        q.multipleChoiceAnswerBox7 = q.actualAnswerBox7 = Box("b7");
        Transform[] s = Slots();
        q.answerBoxPosition1 = s[0]; q.answerBoxPosition2 = s[1]; q.answerBoxPosition3 = s[2]; q.answerBoxPosition4 = s[3];
        q.answerBoxPosition5 = s[4]; q.answerBoxPosition6 = s[5]; q.answerBoxPosition7 = s[6];
        q.randomQuestion = Box("question");
        q.confirmationAnswer = Box("confirmation");
        q.obstacle1 = Prefab("rock"); q.obstacle2 = Prefab("rock"); q.obstacle3 = Prefab("rock"); q.obstacle4 = Prefab("rock");
        q.obstaclePosition1 = Make("o1", 0, 10).transform; q.obstaclePosition2 = Make("o2", 0, 20).transform;
        q.obstaclePosition3 = Make("o3", 0, 30).transform; q.obstaclePosition4 = Make("o4", 0, 40).transform;
        q.obstaclePosition5 = Make("o5", 0, 50).transform;
        Host.Run();

        string[] pair = Text(q.randomQuestion).TrimEnd('?', '=').Split('-');
        int a = int.Parse(pair[0]), b = int.Parse(pair[1]);
        Assert.True(a >= b);
        if (gameType == 3) { Assert.InRange(a, 1, 9); Assert.NotEqual(a, b); }
        if (gameType == 4) { Assert.InRange(a, 10, 99); Assert.InRange(b, 0, 9); }
        if (gameType == 5) { Assert.InRange(a, 10, 99); Assert.InRange(b, 10, 99); }
        Assert.Equal(a + "-" + b + "=" + (a - b), Text(q.confirmationAnswer));
        GameObject[] boxes = { q.box1, q.box2, q.box3, q.box4, q.box5, q.box6 };
        AssertAnswerAmongWrongOnes(a - b, Values(boxes), wrongTop, q.actualAnswerBox7, boxes);
        GameObject rock = Assert.Single(Clones("rock"));
        Assert.Contains(rock.transform.position.y, new[] { 10f, 20f, 30f });
    }
}
