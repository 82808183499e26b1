using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class QuestionTests : Scenes
{
    GameObject Box(string name)
    {
        GameObject o = Make(name);
        Add<TextMesh>(o);
        return o;
    }

    questionRandom101 Addition(bool question1 = true)
    {
        GameObject level = Make("level");
        questionRandom101 q = Add<questionRandom101>(level);
        q.isQuestion1 = question1;
        q.box1 = Box("answer01"); q.box2 = Box("answer02"); q.box3 = Box("answer03");
        q.box4 = Box("answer04"); q.box5 = Box("answer05"); q.box6 = Box("answer06");
        q.actualAnswerBox7 = Box("answer07");
        q.multipleChoiceBox1 = q.box1; q.multipleChoiceBox2 = q.box2; q.multipleChoiceBox3 = q.box3;
        q.multipleChoiceBox4 = q.box4; q.multipleChoiceBox5 = q.box5; q.multipleChoiceBox6 = q.box6;
        q.multipleChoiceAnswerBox7 = q.actualAnswerBox7;
        q.answerBoxPosition1 = Make("slot1", 1).transform; q.answerBoxPosition2 = Make("slot2", 2).transform;
        q.answerBoxPosition3 = Make("slot3", 3).transform; q.answerBoxPosition4 = Make("slot4", 4).transform;
        q.answerBoxPosition5 = Make("slot5", 5).transform; q.answerBoxPosition6 = Make("slot6", 6).transform;
        q.answerBoxPosition7 = Make("slot7", 7).transform;
        q.randomQuestion = Box("question");
        q.confirmationAnswer = Box("confirmation");
        return q;
    }

    [Fact]
    public void AdditionAsksAndPlacesTheAnswerAmongSixDistinctWrongOnes()
    {
        questionRandom101 q = Addition();
        Host.Run();

        string[] sum = Text(q.randomQuestion).TrimEnd('?', '=').Split('+');
        int a = int.Parse(sum[0]), b = int.Parse(sum[1]);
        Assert.InRange(a, 0, 99);
        Assert.InRange(b, 0, 99);
        Assert.Equal((a + b).ToString(), Text(q.actualAnswerBox7));
        Assert.Equal(a + "+" + b + "=" + (a + b), Text(q.confirmationAnswer));
        int[] wrong = new[] { q.box1, q.box2, q.box3, q.box4, q.box5, q.box6 }.Select(o => int.Parse(Text(o))).ToArray();
        Assert.Equal(6, wrong.Distinct().Count());
        Assert.DoesNotContain(a + b, wrong);
        Assert.All(wrong, w => Assert.InRange(w, 0, 199));
        float x = q.actualAnswerBox7.transform.position.x;
        Assert.InRange(x, 1, 7);
        Assert.Equal(7, new[] { q.box1, q.box2, q.box3, q.box4, q.box5, q.box6, q.actualAnswerBox7 }.Select(o => o.transform.position.x).Distinct().Count());
    }
}
