/*
 * Plays one long session by taking turns between two video players: an intro office clip, then a
 * random movie clip, then numbered office clip 1, then another movie clip, up to office clip 60
 * and a fixed closing clip. Each step is a coroutine that plays the clip that was already
 * prepared, starts preparing the other player's next clip, waits for the clip's length plus
 * bufferTime, and then starts the next step. Only one coroutine runs at a time, so the shared
 * counter, movie index and length fields are never changed by two steps at once. Movie titles are
 * recorded in clipList, and the wrap-up scene reads that list when the closing clip ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and read by the wrap-up scene through this static reference to fetch clipList.
    /// </summary>
    public static Player instance;

    public VideoPlayer officeVideoPlayer;
    public VideoPlayer movieVideoPlayer;

    private List<OfficeClips> officelist = new List<OfficeClips>();
    private List<MovieClips> movieList = new List<MovieClips>();
    /// <summary>
    /// Also used directly as the index into officelist, and minus one as the index into clipList.
    /// It reaches 61 only after office clip 60 ends, and that value is what selects the closing
    /// clip and the move to the wrap-up scene.
    /// </summary>
    public int _clipCount; //clipcount is the count of offiec clips 1-60
    /// <summary>
    /// Chosen in LoadMovieClip during an office clip, then read by StartMoviePlayer and
    /// PlayMovieClip and finally passed to RemoveAt. Nothing else writes it between the draw and
    /// the removal, so all four uses refer to the same entry.
    /// </summary>
    private int _movieIndex;
    /// <summary>
    /// Shared by both play coroutines, holding the length of whichever clip is playing now.
    /// </summary>
    private float _clipLength;
    /// <summary>
    /// Filled by StartMoviePlayer at index _clipCount − 1, so the first movie goes to slot 0 and
    /// the movie before office clip 60 goes to slot 59; a full run fills all 60 slots and never
    /// stores the closing clip.
    /// </summary>
    public string[] clipList = new string[60]; //List of Movies to store them in a list to show at end

    /// <summary>
    /// The buffer is added to every wait: 60 office waits and 61 movie waits give 121 × 1.15 =
    /// 139.15 extra seconds over a full run. Being public, the Inspector value is the one that
    /// takes effect.
    /// </summary>
    public float bufferTime = 1.15f; //bufferTime sets up how long to wait before playe the next clip to allow video to load.


    void Awake()
    {
        instance = this;
    }


    // Start is called before the first frame update
    void Start()
    {
        // Starts at 1 because officelist[0] is the intro, which PlayFirstClip plays on its own
        // path; numbered office clips begin at index 1.
        _clipCount = 1;
        officeVideoPlayer.time = 24f;
        movieVideoPlayer.time = 24f;
        FillOfficeList();
        FillMovieList();
        // Both lists must be filled before this call, because PlayFirstClip reads officelist[0]
        // and draws from movieList straight away.
        StartCoroutine(PlayFirstClip());
    }

    /// <summary>
    /// Index n holds office clip n, with index 0 as the intro. The list runs through index 60, so
    /// officelist[_clipCount] is valid for every count from 1 to 60 that PlayOfficeClip and
    /// LoadOfficeClip use.
    /// </summary>
    private void FillOfficeList()
    {
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/00-OfficeClip.mp4", 20f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/01-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/02-OfficeClip.mp4", 11f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/03-OfficeClip.mp4", 9f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/04-OfficeClip.mp4", 10f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/05-OfficeClip.mp4", 6f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/06-OfficeClip.mp4", 16f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/07-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/08-OfficeClip.mp4", 16f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/09-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/10-OfficeClip.mp4", 9f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/11-OfficeClip.mp4", 6f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/12-OfficeClip.mp4", 6f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/13-OfficeClip.mp4", 10f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/14-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/15-OfficeClip.mp4", 10f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/16-OfficeClip.mp4", 9f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/17-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/18-OfficeClip.mp4", 16f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/19-OfficeClip.mp4", 14f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/20-OfficeClip.mp4", 18f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/21-OfficeClip.mp4", 10f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/22-OfficeClip.mp4", 5f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/23-OfficeClip.mp4", 12f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/24-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/25-OfficeClip.mp4", 12f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/26-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/27-OfficeClip.mp4", 11f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/28-OfficeClip.mp4", 11f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/29-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/30-OfficeClip.mp4", 9f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/31-OfficeClip.mp4", 13f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/32-OfficeClip.mp4", 13f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/33-OfficeClip.mp4", 15f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/34-OfficeClip.mp4", 21f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/35-OfficeClip.mp4", 14f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/36-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/37-OfficeClip.mp4", 10f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/38-OfficeClip.mp4", 9f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/39-OfficeClip.mp4", 15f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/40-OfficeClip.mp4", 12f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/41-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/42-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/43-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/44-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/45-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/46-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/47-OfficeClip.mp4", 12f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/48-OfficeClip.mp4", 16f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/49-OfficeClip.mp4", 12f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/50-OfficeClip.mp4", 11f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/51-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/52-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/53-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/54-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/55-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/56-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/57-OfficeClip.mp4", 9f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/58-OfficeClip.mp4", 8f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/59-OfficeClip.mp4", 7f));
        officelist.Add(new OfficeClips("http://media.example/PowerHour/Video/60-OfficeClip.mp4", 5f));
    }
    /// <summary>
    /// Pool of random draws for the movie slots. A run makes 60 draws and removes each drawn entry
    /// after it plays, so the pool must start with more than 60 entries or a late draw would find
    /// it empty.
    /// </summary>
    private void FillMovieList()
    {
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/A_Christmas_Story.mp4", 65f, "A Christmas Story"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Bad_Santa.mp4", 62f, "Bad Santa"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Batman_Returns.mp4", 61f, "Batman Returns"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/BridgetjonesDiary.mp4", 62f, "Bridget Jones's Diary"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/CharlieBorwnChristmas.mp4", 61f, "A Charlie Brown Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/ChristmasVacation01.mp4", 65f, "Christmas Vacation - Pool"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/ChristmasVacation02.mp4", 64f, "Christmas Vacation - Tree"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/ChristmasVacation03.mp4", 64f, "Christmas Vacation - Squirrel"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Clueless.mp4", 60f, "Clueless"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Community.mp4", 60f, "Community S2 E11"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/DestinysChild.mp4", 61f, "8 Days of Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/DieHard01.mp4", 63f, "Die Hard - Ho Ho Ho"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/DieHard02.mp4", 55f, "Die Hard - Welcome To The Party"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/DollyParton.mp4", 60f, "Hard Candy Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/EdwardScissorhands.mp4", 63f, "Edward Scissorhands"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Elf01.mp4", 63f, "Elf - North Pole"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Elf02.mp4", 62f, "Elf - Santa fight"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/EmmitOtter.mp4", 58f, "Emmet Otter's Jug-Band Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/ErnestSavesChristmas.mp4", 60f, "Ernest Saves Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Futurama.mp4", 64f, "Futurama S2 E4"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Gremlins.mp4", 62f, "Gremlins"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/HaroldandKumar.mp4", 62f, "A Very Harold & Kumar Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/HarryPotter.mp4", 63f, "Harry Potter: Sorcerer's Stone"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/HomeAlone2.mp4", 61f, "Home Alone 2"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/HomeAlone101.mp4", 60f, "Home Alone - Jordan"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/HomeAlone102.mp4", 63f, "Home Alone - Scream"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/HowTheGrinchStoleChristmas.mp4", 64f, "How the Grinch Stole Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/ItsAlwaysSunny.mp4", 63f, "It's Always Sunny in Phila"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/ItsAWonderfulLife.mp4", 64f, "It's A Wonderful Life"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/JingleAllTheWay.mp4", 63f, "Jingle All The Way"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/JoePera.mp4", 59f, "Joe Pera Christmas Tree"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/JustFriends.mp4", 61f, "Just Friends"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/LethalWeapon.mp4", 60f, "Lethal Weapon"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/LoveActually01.mp4", 61f, "Love Actually - Sing Carols"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/LoveActually02.mp4", 61f, "Love Actually - Performance"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/MariahCarey.mp4", 57f, "All I Want For Christmas Is You"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/MeanGirls.mp4", 61f, "Mean Girls"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/MeetMeInStLoius.mp4", 66f, "Meet Me In St. Loius"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/MuppetChristmasCarol.mp4", 62f, "The Muppet Christmas Carol"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/NightmareBeforeChristmas.mp4", 60f, "The Nightmare Before Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/OfficeChristmasParty.mp4", 59f, "Office Christmas Party"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/RickandMorty.mp4", 62f, "Rick and Morty S1 E3"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Rudolph_01.mp4", 65f, "Rudolph - Toys"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Rudolph_02.mp4", 55f, "Rudolph - Misfits"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/RunDMC.mp4", 59f, "Christmas in Hollis"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SantaCluasiscomingtoTown.mp4", 60f, "Santa Claus Is Comin' to Town"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SantasSlay.mp4", 61f, "Santa's Slay"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SantawithMuscles.mp4", 62f, "Santa with Muscles"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Scrooged.mp4", 65f, "Scrooged"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SeinfledFestivus.mp4", 61f, "Seinfeld S9 E10"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Simpsons_s01e01.mp4", 61f, "The Simpsons S1 E1"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Simpsons_s11e09.mp4", 57f, "The Simpsons S11 E9"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SNL-DickinaBox.mp4", 61f, "SNL - Dick In A Box"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SNL-Dunkin.mp4", 64f, "SNL - Dunkin Donuts"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SNL-FarrelVomit.mp4", 61f, "SNL - Farrell Vommit"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SNL-IWishItWasChristmasToday.mp4", 64f, "SNL - I Wish It Was Xmas Today"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SNL-Sandler.mp4", 59f, "SNL - The Chanukah Song"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SNL-SchweatyBalls.mp4", 62f, "SNL - Schweaty Balls"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SouthPark-Mackey.mp4", 59f, "South Park - Carol of the Bells"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SouthPark-Mrhankey01.mp4", 59f, "South Park - Mr. Hankey"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/SouthPark-Mrhankey02.mp4", 60f, "South Park - Lonely Jew"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Ted_Lasso.mp4", 60f, "Ted Lasso S2 E4"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/TheChristmasTree.mp4", 56f, "The Xmas Tree - Clay Weiner"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/TheKinks.mp4", 60f, "Father Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/TheNightBefore1.mp4", 60f, "The Night Before - Grinch"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/TheNightBefore2.mp4", 62f, "The Night Before - Santacon"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/TheSantaClaus1.mp4", 57f, "The Santa Claus - ID"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/TheSantaClaus2.mp4", 58f, "The Santa Claus - Slay"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/TradingPlaces.mp4", 59f, "Trading Places"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/Wham-LastChristmasv2.mp4", 61f, "Last Christmas"));
        movieList.Add(new MovieClips("http://media.example/PowerHour/Video/YouveGotMail.mp4", 61f, "You've Got Mail"));
    }



    /// <summary>
    /// Runs while a movie plays, so the office clip with the same number as the current count is
    /// buffering before PlayOfficeClip calls Play without setting a url of its own.
    /// </summary>
    void LoadOfficeClip()
    {
        officeVideoPlayer.url = officelist[_clipCount].url;
        officeVideoPlayer.Prepare();
    }

    /// <summary>
    /// Runs during the intro and during each office clip, preparing the movie player for the step
    /// that follows.
    /// </summary>
    void LoadMovieClip()
    {
        // When office clip 60 is playing, the next movie step is the closing clip, so no random
        // draw happens and _movieIndex keeps its old value.
        if (_clipCount == 60)
        {
            LoadLastClip();
        }
        else
        {
            // The int overload excludes the upper bound, so the result is always a valid index
            // into the current, already shrunk list.
            _movieIndex = Random.Range(0, movieList.Count);
            movieVideoPlayer.url = movieList[_movieIndex].url;
            movieVideoPlayer.Prepare();
        }
    }

    void StartOfficePlayer()
    {
        StartCoroutine(PlayOfficeClip());
    }

    /// <summary>
    /// Records the title before playback starts, while _movieIndex still points at the entry that
    /// is about to play.
    /// </summary>
    void StartMoviePlayer()
    {
        // At count 61 the closing clip plays, and index 60 would fall outside the 60-slot array,
        // so it is skipped.
        if(_clipCount<=60)
        {
            clipList[_clipCount-1] = movieList[_movieIndex].name;
        }
        StartCoroutine(PlayMovieClip());
    }

    /// <summary>
    /// The closing video is not in movieList, so PlayMovieClip uses a fixed length for it instead
    /// of a list entry.
    /// </summary>
    void LoadLastClip()
    {
        movieVideoPlayer.url = "http://media.example/PowerHour/Video/WhiteChristmas.mp4";
        movieVideoPlayer.Prepare();
    }

    /// <summary>
    /// Hides the overlay so the intro shows no shot number, plays officelist[0] directly without a
    /// prepare step, and prepares the first movie meanwhile.
    /// </summary>
    IEnumerator PlayFirstClip()
    {
        CameraController.instance.PlayFirstClipSetup();
        officeVideoPlayer.url = officelist[0].url;
        officeVideoPlayer.Play();
        LoadMovieClip();

        // The wait is a fixed value, not computed from officelist[0].lenght plus bufferTime (20 +
        // 1.15 = 21.15). Changing the intro length means editing this number as well.
        yield return new WaitForSeconds(21.5f); // Total time for intro 

        // _clipCount is still 1 here, so the first movie is recorded in clipList[0] and is
        // followed by office clip 1.
        StartMoviePlayer();
    }

    /// <summary>
    /// The clip played here was set and prepared by LoadOfficeClip during the movie before it.
    /// </summary>
    IEnumerator PlayOfficeClip()
    {
        // For example, office clip 1 has length 7, so this step lasts 7 + 1.15 = 8.15 seconds.
        _clipLength = officelist[_clipCount].lenght;

        // The overlay shows the current count, which equals the office clip's index in officelist.
        CameraController.instance.SetOfficeCam(_clipCount);
        officeVideoPlayer.Play();
        // Starts buffering the next movie, or the closing clip when the count is 60, while this
        // clip plays.
        LoadMovieClip(); 

        yield return new WaitForSeconds(_clipLength + bufferTime);

        // The increment comes before StartMoviePlayer, so the movie after office clip N is
        // recorded at slot N and is followed by office clip N+1; after clip 60 the count becomes
        // 61, which selects the closing clip.
        _clipCount++;
        if (PlayerNav.instance.menuActive)
        {
            PlayerNav.instance.ClosePauseMenu();
        }
        StartMoviePlayer();
    }

    /// <summary>
    /// Plays the movie prepared earlier, then prepares the office clip that shares the current
    /// count while waiting.
    /// </summary>
    IEnumerator PlayMovieClip()
    {
        // Count 61 means the closing clip from LoadLastClip is playing, and _movieIndex no longer
        // refers to it.
        if (_clipCount == 61)
        {
            _clipLength = 62f; //LastClip
        }
        else
        {
            // The length is read before the wait, and the entry is removed only after it, so the
            // index stays valid for both reads.
            _clipLength = movieList[_movieIndex].lenght;
        }
        CameraController.instance.SetMovieCam();
        movieVideoPlayer.Play();
        // No office clip follows the closing clip, and officelist has no index 61.
        if (_clipCount <= 60)
        {
            LoadOfficeClip();
        }

        yield return new WaitForSeconds(_clipLength + bufferTime);
        if (_clipCount <= 60)
        {
            // Removing the played entry means no movie repeats within a run. Because the next draw
            // happens after this removal, the draw always picks from the remaining entries.
            movieList.RemoveAt(_movieIndex);
        }
        if (PlayerNav.instance.menuActive)
        {
            PlayerNav.instance.ClosePauseMenu();
        }

        
        // After the closing clip, control passes to the wrap-up scene through PlayerNav. Any other
        // count continues with the office clip prepared above.
        if (_clipCount == 61)
        {
            PlayerNav.instance.WrapUp();
        }
        else
        {
            StartOfficePlayer();
        }
    }



}
