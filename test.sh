#!/bin/bash
# Builds and starts the site as start.sh does on a fresh database, drives it over HTTP with curl
# as a browser would, then stops it and puts back any database that was there.
cd "$(dirname "$0")"
DB=src/App_Data/quiz.db U=http://127.0.0.1:8080 J=$(mktemp) B=$(mktemp)
[ -f $DB ] && mv $DB $DB.keep
./start.sh > test.log 2>&1 & SITE=$!
trap 'kill $SITE; wait; rm -f $DB; [ -f $DB.keep ] && mv $DB.keep $DB' EXIT
for i in $(seq 180); do curl -sf -o /dev/null $U/ && break; sleep 1; done
pass=0 fail=0
check() { if eval "$2"; then echo "ok   $1"; pass=$((pass+1)); else echo "FAIL $1"; fail=$((fail+1)); fi; }
get() { curl -s -b $J -c $J "$U$1"; }
sql() { sqlite3 $DB "$1"; }
# post PATH FIELD=VALUE...: fetches the form at PATH and posts it with its token and cookies;
# prints the status and where it redirects, and leaves the page in $B.
post() {
    local path=$1 args=() tok; shift
    tok=$(get $path | sed -n 's/.*__RequestVerificationToken" type="hidden" value="\([^"]*\)".*/\1/p')
    for a in "__RequestVerificationToken=$tok" "$@"; do args+=(--data-urlencode "$a"); done
    curl -s -b $J -c $J -o $B -w '%{http_code} %{redirect_url}' "${args[@]}" "$U$path"
}

check "home page links to log-in and sign-up" '[ "$(curl -s -o $B -w %{http_code} $U/)" = 200 ] && grep -q /Home/Login $B && grep -q /Home/SignIn $B'

check "two students sign up and land on the Student page" '[ "$(post /Home/SignIn Name=ann Password=pw1 Cpassword=pw1)" = "302 $U/Student" ] && [ "$(post /Home/SignIn Name=bob Password=pw2 Cpassword=pw2)" = "302 $U/Student" ] && [ "$(sql "select count(*) from Students")" = 2 ] && get /Student | grep -q Welcome'
check "mismatched confirmation goes home, stores nothing" '[ "$(post /Home/SignIn Name=cy Password=a Cpassword=b)" = "302 $U/" ] && [ "$(sql "select count(*) from Students where Name=\"cy\"")" = 0 ]'
check "empty name shows the form again" '[ "$(post /Home/SignIn Name= Password=a Cpassword=a)" = "200 " ] && grep -q "Must Enter Name" $B'
check "name check: taken name false, free name true" '[ "$(get "/Home/checkAvailability?Name=ann")" = false ] && [ "$(get "/Home/checkAvailability?Name=zed")" = true ]'

check "student logs in and is greeted" '[ "$(post /Home/Login Name=bob Password=pw2 role=Student)" = "302 $U/Student" ] && get /Student | grep -q "Welcome bob"'
check "wrong password goes back to log-in" '[ "$(post /Home/Login Name=bob Password=x role=Student)" = "302 $U/Home/login" ]'
sql "insert into Teachers (Name, Password) values ('tess', 'tpw')"
check "teacher logs in and is greeted" '[ "$(post /Home/Login Name=tess Password=tpw role=Teacher)" = "302 $U/Teacher" ] && get /Teacher | grep -q "Welcome tess"'
check "empty log-in fields show the messages" '[ "$(post /Home/Login Name= Password= role=Student)" = "200 " ] && grep -q "Must Enter Name" $B && grep -q "Must Enter Password" $B'

Q=(opt1=3 opt2=4 opt3=5 opt4=6 CrtOpt=opt2 type=math)
check "teacher adds two questions" '[ "$(post /Teacher/ADD_Quiz Question=2+2 "${Q[@]}")" = "302 $U/Teacher/ViewQuiz/1" ] && [ "$(post /Teacher/ADD_Quiz Question=3+3 "${Q[@]}")" = "302 $U/Teacher/ViewQuiz/2" ]'
check "question 1 is shown with its fields" 'get /Teacher/ViewQuiz/1 > $B; grep -q 2+2 $B && grep -q opt2 $B && grep -q math $B'
check "question 1 is updated" '[ "$(post /Teacher/UpdateQuiz/1 Question=2*3 "${Q[@]}")" = "302 $U/Teacher/ViewQuiz/1" ] && [ "$(sql "select Question from Quizes where Id=1")" = "2*3" ] && get /Teacher/ViewQuiz/1 | grep -q "2\*3"'
check "question 1 is deleted, question 2 stays" '[ "$(post /Teacher/DeleteQuiz/1)" = "302 $U/Teacher" ] && [ "$(sql "select Id from Quizes")" = 2 ]'
check "saving a deleted question shows the Error view" '[ "$(post /Teacher/UpdateQuiz/1 Question=x)" = "500 " ] && grep -q "An error occurred" $B'

echo "$pass passed, $fail failed"
[ $fail = 0 ]
