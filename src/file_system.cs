/*
 * Persists a separate static int array a in Game_data.data, using the same count-then-values
 * format as file_store. Load_data reads the file if it is present, and an unreadable file leaves a
 * as null; otherwise it creates the file holding {1,1,0}. Save_data needs the file to exist
 * already.
 */
using System.IO;
using UnityEngine;
public class File_system
{
    public static int [] a;
    public static void Save_data(){
        string path=Application.persistentDataPath + "/Game_data.data";
        FileStream fs=new FileStream(path,FileMode.Open);
        file_store.writeArray(fs,a);
        fs.Close();
    }
    public static void Load_data(){
        string path=Application.persistentDataPath + "/Game_data.data";
        if (File.Exists (path)) {
            FileStream fs = new FileStream (path, FileMode.Open);
            a = file_store.readArray (fs);
            fs.Close ();
        }
        else{
            FileStream fs = new FileStream (path, FileMode.Create);
            if(a==null || a.Length<3){
                a=new int[3];
            }
            a[0]=1;
            a[1]=1;
            a[2]=0;
            file_store.writeArray(fs,a);
           fs.Close();

        }

    }
}
