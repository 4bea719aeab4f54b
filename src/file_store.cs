/*
 * Keeps progress in the static int array ar and writes it to player.fun under persistentDataPath
 * as a 32-bit count followed by the values. By their use elsewhere, ar[0] is the current level and
 * scene index, ar[1] the highest unlocked level, ar[2] the level at which ar[0] wraps back to 3,
 * ar[3] the coin score and ar[4] the number of times health ran out. Start seeds the defaults,
 * then creates the file or loads it over them.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
public class file_store : MonoBehaviour
{     public static int [] ar;
    // Start is called before the first frame update
    void Start()
    {   ar=new int[5];
        ar[0]=3;
        ar[1]=3;
        ar[2]=6;
        ar[3]=0;
        ar[4]=0;
        string path=Application.persistentDataPath + "/player.fun";
        if(!File.Exists(path)){
           createFile();
        }
        else
        {
            load_data();
        }

    }
    internal static void writeArray(Stream s,int[] data){
        BinaryWriter bw=new BinaryWriter(s);
        if(data==null){
            bw.Write(-1);
        }
        else{
            bw.Write(data.Length);
            for(int k=0;k<data.Length;k++){
                bw.Write(data[k]);
            }
        }
        bw.Flush();
    }
    internal static int[] readArray(Stream s){
        BinaryReader br=new BinaryReader(s);
        // Returns null if the stream lacks a count, or if the count is negative or larger than the
        // whole ints left. A -1 written by writeArray for a null array reads back as null.
        if(s.Length - s.Position < 4){
            return null;
        }
        int n=br.ReadInt32();
        if(n<0 || n > (s.Length - s.Position)/4){
            return null;
        }
        int[] data=new int[n];
        for(int k=0;k<n;k++){
            data[k]=br.ReadInt32();
        }
        return data;
    }
    public static void savechanges(){    
         string path=Application.persistentDataPath + "/player.fun";
           
           // FileMode.Open needs the file to exist already; Start or load_data creates it.
           FileStream bf=new FileStream(path,FileMode.Open);
           writeArray(bf,ar);
           bf.Close();

    }
    public static void createFile(){
        string path=Application.persistentDataPath + "/player.fun";
        FileStream bf=new FileStream(path,FileMode.Create);
        writeArray(bf,ar);
           bf.Close();
    }
    public static void save_data(){
        string path=Application.persistentDataPath + "/player.fun";
        FileStream bf=new FileStream(path,FileMode.Create);
        // Advances the level and, if it equalled ar[1], raises ar[1] too. {3,3,6} becomes {4,4,6},
        // {4,5,6} becomes {5,5,6}, and ar[0] at 6 wraps to 3.
        if(ar[0] < ar[2] ){
            if(ar[0]== ar[1])
                {ar[1]=ar[1] +1 ;
                    ar[0]+=1;
                 }
            else{
                ar[0]+=1;
            }
            writeArray(bf,ar);
        }
  
        else
          {
              ar[0]=3;
              writeArray(bf,ar);
              
          }
        bf.Close();
    }
        
    public static void load_data(){
        string path=Application.persistentDataPath + "/player.fun";
        if(!File.Exists(path)){
            createFile();
        }
        FileStream fs=new FileStream(path,FileMode.Open);
        // A file too short or damaged to read leaves ar as it was.
        ar=readArray(fs) ?? ar;
        fs.Close();

    }
}
